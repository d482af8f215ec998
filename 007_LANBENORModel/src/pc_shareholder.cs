/*
 * Defines the shareholder request, the shareholder response and the per-holder record exchanged
 * over the protocol layer. A request carries user info and a list of holder names. A response
 * carries a list of ShareHolderRst records, each with a short name, a full name and an id. Every
 * type writes its fields under ascending numeric tags in WriteTo, reads them back by the same tags
 * in ReadFrom, and lists them in Display. The three methods of a type must therefore stay in step
 * whenever a field is added or moved.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 股东请求结构体
    /// </summary>
    public sealed class ShareHolderReq : ProtocolStruct
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        private UserInfo _STUserInfo = null;
        /// <summary>
        /// 股东名称
        /// </summary>
        private List<string> _VTShareHolderName = null;

        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _STUserInfo; }
            set { _STUserInfo = value; }
        }
        /// <summary>
        /// 股东名称
        /// </summary>
        public List<string> vtShareHolderName
        {
            get { return _VTShareHolderName; }
            set { _VTShareHolderName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The user info goes under tag 0 and the name list under tag 1, and ReadFrom depends
            // on this same pairing.
            _os.Write(stUserInfo, 0);
            _os.Write(vtShareHolderName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // A nested struct is read through the generic Read<UserInfo> form, which takes no
            // current value. The list below instead passes its current value in and assigns the
            // result back.
            stUserInfo = _is.Read<UserInfo>(0, false);
            vtShareHolderName = _is.Read(vtShareHolderName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(vtShareHolderName, "vtShareHolderName");
        }
    }
    /// <summary>
    /// 股东响应结构体
    /// </summary>
    public sealed class ShareHolderRsp : ProtocolStruct
    {
        /// <summary>
        /// 股东信息
        /// </summary>
        private List<ShareHolderRst> _VTShareHolderRst = null;
        /// <summary>
        /// 股东信息
        /// </summary>
        public List<ShareHolderRst> vtShareHolderRst
        {
            get { return _VTShareHolderRst; }
            set { _VTShareHolderRst = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The response has a single field, the holder list, under tag 0.
            _os.Write(vtShareHolderRst, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtShareHolderRst = _is.Read(vtShareHolderRst, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtShareHolderRst, "vtShareHolderRst");
        }
    }
    /// <summary>
    /// 股东信息
    /// </summary>
    public sealed class ShareHolderRst : ProtocolStruct
    {
        /// <summary>
        /// 股东名称
        /// </summary>
        private string _SShareHolderName = string.Empty;
        /// <summary>
        /// 全称
        /// </summary>
        private string _SFullHolderName = string.Empty;
        /// <summary>
        /// 唯一标识
        /// </summary>
        private string _SId = string.Empty;

        /// <summary>
        /// 股东名称
        /// </summary>
        public string sShareHolderName
        {
            get { return _SShareHolderName; }
            set { _SShareHolderName = value; }
        }
        /// <summary>
        /// 全称
        /// </summary>
        public string sFullHolderName
        {
            get { return _SFullHolderName; }
            set { _SFullHolderName = value; }
        }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string sId
        {
            get { return _SId; }
            set { _SId = value; }
        }

        /// <summary>
        /// ReadFrom matches the tags 0, 1 and 2 written here one for one. Swapping two of them on
        /// only one side would decode the full name as the short name, and so on.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sShareHolderName, 0);
            _os.Write(sFullHolderName, 1);
            _os.Write(sId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sShareHolderName = _is.Read(sShareHolderName, 0, false);
            sFullHolderName = _is.Read(sFullHolderName, 1, false);
            sId = _is.Read(sId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sShareHolderName, "sShareHolderName");
            _ds.Display(sFullHolderName, "sFullHolderName");
            _ds.Display(sId, "sId");
        }
    }
}
