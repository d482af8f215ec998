/*
 * Declares three protocol structs for initializing a feed item. InitFeedExtendReq and
 * InitExtendQueueData share the same layout: a feed id string under tag 0 and an int type under
 * tag 1. InitFeedExtendRsp returns two int counts under tags 0 and 1. Each struct writes its
 * values in WriteTo, reads them back under the same tags in ReadFrom, and prints them in Display.
 */
using System.Text;
using ProtoBuf;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Mirrors InitFeedExtendReq below, with the same properties, defaults and tags but no doc
    /// comments.
    /// </summary>
    [ProtoContract]
    public sealed class InitExtendQueueData : Core.Protocol.ProtocolStruct
    {
        public string sFeedId
        {
            get { return _sFeedId; }
            set { _sFeedId = value; }
        }

        public int eType
        {
            get { return _eType; }
            set { _eType = value; }
        }

        public InitExtendQueueData()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // sFeedId is written first under tag 0 and eType under tag 1, even though the fields
            // below are declared in the opposite order. The tags, not the field order, fix the
            // encoding.
            _os.Write(sFeedId, 0);
            _os.Write(eType, 1);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            sFeedId = _is.Read(sFeedId, 0, false);
            eType = _is.Read(eType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sFeedId, "sFeedId");
            _ds.Display(eType, "eType");
        }

        /// <summary>
        /// eType starts at 0 and sFeedId at string.Empty, so an unset instance encodes an empty id
        /// and type 0.
        /// </summary>
        private int _eType;
        private string _sFeedId = string.Empty;
    }

    [ProtoContract]
    /// <summary>
    /// feed流初始化请求参数
    /// </summary>
    public sealed class InitFeedExtendReq : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// feedid数据
        /// </summary>
        public string sFeedId
        {
            get { return _sFeedId; }
            set { _sFeedId = value; }
        }

        /// <summary>
        /// 初始化类型 参考QueryModule 204
        /// </summary>
        public int eType
        {
            // eType is a plain int, and no check limits it to the values named in the doc comment.
            get { return _eType; }
            set { _eType = value; }
        }

        public InitFeedExtendReq()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Same tag pair as InitExtendQueueData: the string at tag 0 and the int at tag 1.
            _os.Write(sFeedId, 0);
            _os.Write(eType, 1);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            sFeedId = _is.Read(sFeedId, 0, false);
            eType = _is.Read(eType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sFeedId, "sFeedId");
            _ds.Display(eType, "eType");
        }


        /// <summary>
        /// Defaults match InitExtendQueueData: type 0 and an empty feed id.
        /// </summary>
        private int _eType;
        private string _sFeedId = string.Empty;
    }

    /// <summary>
    /// 事件点赞返回
    /// </summary>
    [ProtoContract]
    public sealed class InitFeedExtendRsp : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 点赞初始化数量
        /// </summary>
        public int iLikeInitNumber
        {
            get { return _iLikeInitNumber; }
            set { _iLikeInitNumber = value; }
        }

        /// <summary>
        /// 传阅量初始化数量
        /// </summary>
        public int iAccessInitNumber
        {
            get { return _iAccessInitNumber; }
            set { _iAccessInitNumber = value; }
        }

        public InitFeedExtendRsp()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Both counts are ints written under tags 0 and 1, and ReadFrom restores them under
            // the same tags.
            _os.Write(iLikeInitNumber, 0);
            _os.Write(iAccessInitNumber, 1);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            iLikeInitNumber = _is.Read(iLikeInitNumber, 0, false);
            iAccessInitNumber = _is.Read(iAccessInitNumber, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iLikeInitNumber, "iLikeInitNumber");
            _ds.Display(iAccessInitNumber, "iAccessInitNumber");
        }

        /// <summary>
        /// Both counts start at 0 before any ReadFrom.
        /// </summary>
        private int _iLikeInitNumber;
        private int _iAccessInitNumber;
    }
}
