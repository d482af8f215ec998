/*
 * Defines the share-link request and response, and the link record carried in the response.
 * ShareUrlReq sends user info, a security code, a list of integer share types and a security name.
 * ShareUrlRsp returns a list of ShareUrl records, each pairing an integer share type with a link
 * string. WriteTo and ReadFrom must use the same tag for each field, and Display lists the fields
 * for text output.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 分享的链接
    /// </summary>
    public sealed class ShareUrl : ProtocolStruct
    {
        /// <summary>
        /// 分享类型
        /// </summary>
        private int _EShareType = 0;
        /// <summary>
        /// 分享链接
        /// </summary>
        private string _SUrl = string.Empty;

        /// <summary>
        /// 分享类型
        /// </summary>
        public int eShareType
        {
            get { return _EShareType; }
            set { _EShareType = value; }
        }
        /// <summary>
        /// 分享链接
        /// </summary>
        public string sUrl
        {
            get { return _SUrl; }
            set { _SUrl = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The type goes at tag 0 and the link at tag 1, and ReadFrom below reads them back in
            // that pairing.
            _os.Write(eShareType, 0);
            _os.Write(sUrl, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eShareType = _is.Read(eShareType, 0, false);
            sUrl = _is.Read(sUrl, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eShareType, "eShareType");
            _ds.Display(sUrl, "sUrl");
        }
    }
    /// <summary>
    /// 分享链接请求包
    /// </summary>
    public sealed class ShareUrlReq : ProtocolStruct
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        private UserInfo _STUserInfo = null;
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _SDtSecCode = string.Empty;
        /// <summary>
        /// 分享类型list
        /// </summary>
        private List<int> _VTShareType = null;
        /// <summary>
        /// 名称
        /// </summary>
        private string _SSecName = string.Empty;

        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _STUserInfo; }
            set { _STUserInfo = value; }
        }
        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _SDtSecCode; }
            set { _SDtSecCode = value; }
        }
        /// <summary>
        /// 分享类型list
        /// </summary>
        public List<int> vtShareType
        {
            get { return _VTShareType; }
            set { _VTShareType = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string sSecName
        {
            get { return _SSecName; }
            set { _SSecName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The four fields take tags 0 to 3 in declaration order, with sSecName last at tag 3
            // after the share-type list.
            _os.Write(stUserInfo, 0);
            _os.Write(sDtSecCode, 1);
            // vtShareType starts null, so unless a caller assigns a list, the request is written
            // with a null list at tag 2.
            _os.Write(vtShareType, 2);
            _os.Write(sSecName, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // User info is rebuilt through the generic Read<UserInfo>. The string and list fields
            // instead pass their current value and take back the decoded one.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
            vtShareType = _is.Read(vtShareType, 2, false);
            sSecName = _is.Read(sSecName, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            // The labels are the property names, so the output shows stUserInfo, sDtSecCode,
            // vtShareType and sSecName in tag order.
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(vtShareType, "vtShareType");
            _ds.Display(sSecName, "sSecName");
        }
    }
    /// <summary>
    /// 分享链接响应包
    /// </summary>
    public sealed class ShareUrlRsp : ProtocolStruct
    {
        /// <summary>
        /// 分享链接
        /// </summary>
        private List<ShareUrl> _VTShareUrl = null;

        /// <summary>
        /// 分享链接
        /// </summary>
        public List<ShareUrl> vtShareUrl
        {
            get { return _VTShareUrl; }
            set { _VTShareUrl = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The response holds only the ShareUrl list, at tag 0.
            _os.Write(vtShareUrl, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // After decoding, vtShareUrl holds whatever list Read returns; before any decode or
            // assignment it is null.
            vtShareUrl = _is.Read(vtShareUrl, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtShareUrl, "vtShareUrl");
        }
    }
}
