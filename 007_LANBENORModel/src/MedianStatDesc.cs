/*
 * Defines three tagged protocol records: MedianStatDesc holds one float, MedianStatReq holds only
 * a UserInfo, and MedianStatRsp wraps a single MedianStatDesc. Each writes its one field under tag
 * 0 in WriteTo, reads it back under tag 0 in ReadFrom and prints it by name in Display, so a
 * response's float sits one record down inside stMedianStatDesc.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
namespace LANBENOR.Model
{
    /// <summary>
    /// 市场 大盘统计中位数
    /// </summary>
    public sealed class MedianStatDesc : ProtocolStruct
    {
        /// <summary>
        /// Is 0 until set or read; the field and property keep the spelling Midian, and Display
        /// labels it fChangeMidian.
        /// </summary>
        float _fChangeMidian;

        public float fChangeMidian
        {
            get { return _fChangeMidian; }
            set { _fChangeMidian = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(fChangeMidian, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            fChangeMidian = _is.Read(fChangeMidian, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(fChangeMidian, "fChangeMidian");
        }
    }

    /// <summary>
    /// 中位数统计请求
    /// </summary>
    public sealed class MedianStatReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned; ReadFrom replaces it with the result of Read&lt;UserInfo&gt; for
        /// tag 0.
        /// </summary>
        UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
        }
    }
    /// <summary>
    /// 大盘统计中位数响应
    /// </summary>
    public sealed class MedianStatRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a fresh instance, so reaching fChangeMidian through a new response before
        /// reading or assigning this field dereferences null.
        /// </summary>
        MedianStatDesc _stMedianStatDesc;

        public MedianStatDesc stMedianStatDesc
        {
            get { return _stMedianStatDesc; }
            set { _stMedianStatDesc = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stMedianStatDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stMedianStatDesc = _is.Read<MedianStatDesc>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stMedianStatDesc, "stMedianStatDesc");
        }
    }

}
