/*
 * Defines request and response messages that convert to and from a tagged binary protocol through
 * the LANBENOR.Core.Protocol stream types. Each class keeps its fields private behind plain
 * get/set properties and overrides three ProtocolStruct methods. WriteTo encodes each field under
 * a fixed integer tag, ReadFrom decodes the fields back by the same tags, and Display appends a
 * labelled dump to a StringBuilder at an indent level. Request classes that carry a UserInfo put
 * it at tag 0, followed by query values such as a day string. Response classes carry strings,
 * numbers and lists of other protocol structs. The tag numbers, not the order of field
 * declarations, are what WriteTo and ReadFrom must agree on.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// Response holding a single list of FeedUserBaseInfo entries at tag 0.
    /// </summary>
    public sealed class GetInvestRecommendRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// The list is not initialised here, so a fresh instance returns null from
        /// vFeedUserBaseInfo until it is set or ReadFrom assigns it.
        /// </summary>
        private System.Collections.Generic.List<FeedUserBaseInfo> _vFeedUserBaseInfo;
        public System.Collections.Generic.List<FeedUserBaseInfo> vFeedUserBaseInfo { get { return _vFeedUserBaseInfo; } set { _vFeedUserBaseInfo = value; } }
        public GetInvestRecommendRsp() { }
        /// <summary>
        /// WriteTo wraps the passed stream in a new ProtocolEncodeStream and writes through that
        /// wrapper rather than through es directly. Every class in this namespace follows this same
        /// pattern.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_vFeedUserBaseInfo,0); }
        /// <summary>
        /// ReadFrom passes the current list, tag 0 and false to Read&lt;FeedUserBaseInfo&gt;. It
        /// then stores whatever that call returns, replacing the previous reference.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _vFeedUserBaseInfo = _is.Read<FeedUserBaseInfo>(_vFeedUserBaseInfo,0, false); }
        /// <summary>
        /// Display labels each value with the property's name, so renaming a property without
        /// changing this string would leave the dump showing the old name.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display<FeedUserBaseInfo>(_vFeedUserBaseInfo, "vFeedUserBaseInfo"); }
    }
    /// <summary>
    /// Request with two strings: sAppID at tag 0 and sUrl at tag 1. Unlike the other requests here,
    /// it carries no UserInfo.
    /// </summary>
    public sealed class GetJsApiConfigReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Both strings start as string.Empty, so a freshly built request holds empty strings
        /// rather than null.
        /// </summary>
        private string _sAppID = string.Empty;
        private string _sUrl = string.Empty;
        public string sAppID { get { return _sAppID; } set { _sAppID = value; } }
        public string sUrl { get { return _sUrl; } set { _sUrl = value; } }
        public GetJsApiConfigReq() { }
        /// <summary>
        /// Writes sAppID under tag 0 and sUrl under tag 1. ReadFrom reads them back with the same
        /// pair, so changing a tag here means changing it there too.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sAppID,0);  _oProtocolEncodeStream_.Write(_sUrl,1); }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sAppID = _is.Read(_sAppID,0, false);  _sUrl = _is.Read(_sUrl,1, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sAppID, "sAppID");  _oPd.Display(_sUrl, "sUrl"); }
    }
    /// <summary>
    /// Response with four fields, whose tags run from 0 to 3 in property order rather than in field
    /// order.
    /// </summary>
    public sealed class GetJsApiConfigRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// _lTimeStamp is declared first but is encoded at tag 1, after sAppID at tag 0. The tag,
        /// not the declaration position, decides where it sits on the wire.
        /// </summary>
        private long _lTimeStamp;
        private string _sAppID = string.Empty;
        private string _sNonceStr = string.Empty;
        private string _sSignature = string.Empty;
        public string sAppID { get { return _sAppID; } set { _sAppID = value; } }
        public long lTimeStamp { get { return _lTimeStamp; } set { _lTimeStamp = value; } }
        public string sNonceStr { get { return _sNonceStr; } set { _sNonceStr = value; } }
        public string sSignature { get { return _sSignature; } set { _sSignature = value; } }
        public GetJsApiConfigRsp() { }
        /// <summary>
        /// Tag map: sAppID 0, lTimeStamp 1, sNonceStr 2, sSignature 3. A new field added here would
        /// need an unused tag, such as 4, written and read under the same number.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sAppID,0);  _oProtocolEncodeStream_.Write(_lTimeStamp,1);  _oProtocolEncodeStream_.Write(_sNonceStr,2);  _oProtocolEncodeStream_.Write(_sSignature,3); }
        /// <summary>
        /// Because _lTimeStamp is a long, passing it to Read selects the long overload, and the
        /// result is assigned straight back to the field.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sAppID = _is.Read(_sAppID,0, false);  _lTimeStamp = _is.Read(_lTimeStamp,1, false);  _sNonceStr = _is.Read(_sNonceStr,2, false);  _sSignature = _is.Read(_sSignature,3, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sAppID, "sAppID");  _oPd.Display(_lTimeStamp, "lTimeStamp");  _oPd.Display(_sNonceStr, "sNonceStr");  _oPd.Display(_sSignature, "sSignature"); }
    }
    /// <summary>
    /// Request with UserInfo at tag 0, sDtSecCode at tag 1 and sDay at tag 2.
    /// </summary>
    public sealed class GetLHBDetailReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// The struct reference starts null and stays null until it is assigned or read.
        /// </summary>
        private UserInfo _stUserInfo;
        private string _sDtSecCode = string.Empty;
        private string _sDay = string.Empty;
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        public string sDtSecCode { get { return _sDtSecCode; } set { _sDtSecCode = value; } }
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public GetLHBDetailReq() { }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_stUserInfo,0);  _oProtocolEncodeStream_.Write(_sDtSecCode,1);  _oProtocolEncodeStream_.Write(_sDay,2); }
        /// <summary>
        /// UserInfo is read with Read&lt;UserInfo&gt;(0, false), which receives no current value,
        /// unlike the string and list reads. The returned object replaces the field outright.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _stUserInfo = _is.Read<UserInfo>(0, false);  _sDtSecCode = _is.Read(_sDtSecCode,1, false);  _sDay = _is.Read(_sDay,2, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display<UserInfo>(_stUserInfo, "stUserInfo");  _oPd.Display(_sDtSecCode, "sDtSecCode");  _oPd.Display(_sDay, "sDay"); }
    }
    /// <summary>
    /// Response with sDtSecCode at tag 0, vReason at 1, sDay at 2, sWeekDay at 3 and vDay at 4.
    /// </summary>
    public sealed class GetLHBDetailRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private System.Collections.Generic.List<LHBReason> _vReason;
        /// <summary>
        /// vDay is a list of plain strings, so it is encoded, decoded and displayed through the
        /// &lt;string&gt; generic overloads.
        /// </summary>
        private System.Collections.Generic.List<string> _vDay;
        private string _sDtSecCode = string.Empty;
        private string _sDay = string.Empty;
        private string _sWeekDay = string.Empty;
        public string sDtSecCode { get { return _sDtSecCode; } set { _sDtSecCode = value; } }
        public System.Collections.Generic.List<LHBReason> vReason { get { return _vReason; } set { _vReason = value; } }
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public string sWeekDay { get { return _sWeekDay; } set { _sWeekDay = value; } }
        public System.Collections.Generic.List<string> vDay { get { return _vDay; } set { _vDay = value; } }
        public GetLHBDetailRsp() { }
        /// <summary>
        /// Fields are written in tag order 0 to 4. _vReason is declared first, yet it goes out
        /// second, under tag 1.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sDtSecCode,0);  _oProtocolEncodeStream_.Write(_vReason,1);  _oProtocolEncodeStream_.Write(_sDay,2);  _oProtocolEncodeStream_.Write(_sWeekDay,3);  _oProtocolEncodeStream_.Write(_vDay,4); }
        /// <summary>
        /// Each Read receives the field's current value and the same tag that WriteTo used for that
        /// field.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sDtSecCode = _is.Read(_sDtSecCode,0, false);  _vReason = _is.Read<LHBReason>(_vReason,1, false);  _sDay = _is.Read(_sDay,2, false);  _sWeekDay = _is.Read(_sWeekDay,3, false);  _vDay = _is.Read<string>(_vDay,4, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sDtSecCode, "sDtSecCode");  _oPd.Display<LHBReason>(_vReason, "vReason");  _oPd.Display(_sDay, "sDay");  _oPd.Display(_sWeekDay, "sWeekDay");  _oPd.Display<string>(_vDay, "vDay"); }
    }
    /// <summary>
    /// Request with UserInfo at tag 0, sDay at tag 1 and iSubList at tag 2.
    /// </summary>
    public sealed class GetLHBListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo _stUserInfo;
        /// <summary>
        /// _iSubList is declared before _sDay but carries tag 2, after sDay's tag 1. As an int it
        /// holds 0 until set.
        /// </summary>
        private int _iSubList;
        private string _sDay = string.Empty;
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public int iSubList { get { return _iSubList; } set { _iSubList = value; } }
        public GetLHBListReq() { }
        /// <summary>
        /// Writes in tag order: user info, then day, then iSubList.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_stUserInfo,0);  _oProtocolEncodeStream_.Write(_sDay,1);  _oProtocolEncodeStream_.Write(_iSubList,2); }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _stUserInfo = _is.Read<UserInfo>(0, false);  _sDay = _is.Read(_sDay,1, false);  _iSubList = _is.Read(_iSubList,2, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display<UserInfo>(_stUserInfo, "stUserInfo");  _oPd.Display(_sDay, "sDay");  _oPd.Display(_iSubList, "iSubList"); }
    }
    /// <summary>
    /// The largest response here: nine fields tagged 0 to 8, two int counts, four lists of structs
    /// and a list of day strings.
    /// </summary>
    public sealed class GetLHBListRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Both counts are plain ints that default to 0. Nothing here ties them to the length of
        /// any list; they are carried as sent.
        /// </summary>
        private int _iSHSecNum;
        private int _iSZSecNum;
        /// <summary>
        /// Three lists share the element type LHBSecInfo, and only their tags 4, 5 and 6 tell them
        /// apart.
        /// </summary>
        private System.Collections.Generic.List<LHBSecInfo> _vSecList;
        private System.Collections.Generic.List<LHBSecInfo> _vJgqcList;
        private System.Collections.Generic.List<LHBSecInfo> _vYzbyList;
        /// <summary>
        /// _vSaleDepList has the same element type as the list in GetLHBSaleDepListRsp, but it is
        /// encoded here at tag 7 rather than tag 1.
        /// </summary>
        private System.Collections.Generic.List<LHBSaleDepInfo> _vSaleDepList;
        private System.Collections.Generic.List<string> _vDay;
        private string _sDay = string.Empty;
        private string _sWeekDay = string.Empty;
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public string sWeekDay { get { return _sWeekDay; } set { _sWeekDay = value; } }
        public int iSHSecNum { get { return _iSHSecNum; } set { _iSHSecNum = value; } }
        public int iSZSecNum { get { return _iSZSecNum; } set { _iSZSecNum = value; } }
        public System.Collections.Generic.List<LHBSecInfo> vSecList { get { return _vSecList; } set { _vSecList = value; } }
        public System.Collections.Generic.List<LHBSecInfo> vJgqcList { get { return _vJgqcList; } set { _vJgqcList = value; } }
        public System.Collections.Generic.List<LHBSecInfo> vYzbyList { get { return _vYzbyList; } set { _vYzbyList = value; } }
        public System.Collections.Generic.List<LHBSaleDepInfo> vSaleDepList { get { return _vSaleDepList; } set { _vSaleDepList = value; } }
        public System.Collections.Generic.List<string> vDay { get { return _vDay; } set { _vDay = value; } }
        public GetLHBListRsp() { }
        /// <summary>
        /// Tag map: sDay 0, sWeekDay 1, iSHSecNum 2, iSZSecNum 3, vSecList 4, vJgqcList 5,
        /// vYzbyList 6, vSaleDepList 7, vDay 8. Because tags 4 to 6 hold the same type, swapping
        /// two of them in only one of WriteTo and ReadFrom would still decode. The entries would
        /// simply land in the wrong list.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sDay,0);  _oProtocolEncodeStream_.Write(_sWeekDay,1);  _oProtocolEncodeStream_.Write(_iSHSecNum,2);  _oProtocolEncodeStream_.Write(_iSZSecNum,3);  _oProtocolEncodeStream_.Write(_vSecList,4);  _oProtocolEncodeStream_.Write(_vJgqcList,5);  _oProtocolEncodeStream_.Write(_vYzbyList,6);  _oProtocolEncodeStream_.Write(_vSaleDepList,7);  _oProtocolEncodeStream_.Write(_vDay,8); }
        /// <summary>
        /// Reads all nine fields using the tags written above. Each list read is generic over its
        /// element type, so the element type must match the one that was written.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sDay = _is.Read(_sDay,0, false);  _sWeekDay = _is.Read(_sWeekDay,1, false);  _iSHSecNum = _is.Read(_iSHSecNum,2, false);  _iSZSecNum = _is.Read(_iSZSecNum,3, false);  _vSecList = _is.Read<LHBSecInfo>(_vSecList,4, false);  _vJgqcList = _is.Read<LHBSecInfo>(_vJgqcList,5, false);  _vYzbyList = _is.Read<LHBSecInfo>(_vYzbyList,6, false);  _vSaleDepList = _is.Read<LHBSaleDepInfo>(_vSaleDepList,7, false);  _vDay = _is.Read<string>(_vDay,8, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sDay, "sDay");  _oPd.Display(_sWeekDay, "sWeekDay");  _oPd.Display(_iSHSecNum, "iSHSecNum");  _oPd.Display(_iSZSecNum, "iSZSecNum");  _oPd.Display<LHBSecInfo>(_vSecList, "vSecList");  _oPd.Display<LHBSecInfo>(_vJgqcList, "vJgqcList");  _oPd.Display<LHBSecInfo>(_vYzbyList, "vYzbyList");  _oPd.Display<LHBSaleDepInfo>(_vSaleDepList, "vSaleDepList");  _oPd.Display<string>(_vDay, "vDay"); }
    }
    /// <summary>
    /// Request with UserInfo at tag 0, sDay at tag 1 and sSaleDepName at tag 2.
    /// </summary>
    public sealed class GetLHBSaleDepDetailReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private string _sDay = string.Empty;
        private string _sSaleDepName = string.Empty;
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public string sSaleDepName { get { return _sSaleDepName; } set { _sSaleDepName = value; } }
        public GetLHBSaleDepDetailReq() { }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_stUserInfo,0);  _oProtocolEncodeStream_.Write(_sDay,1);  _oProtocolEncodeStream_.Write(_sSaleDepName,2); }
        /// <summary>
        /// UserInfo is read by type and tag alone. The two strings pass their current values into
        /// Read.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _stUserInfo = _is.Read<UserInfo>(0, false);  _sDay = _is.Read(_sDay,1, false);  _sSaleDepName = _is.Read(_sSaleDepName,2, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display<UserInfo>(_stUserInfo, "stUserInfo");  _oPd.Display(_sDay, "sDay");  _oPd.Display(_sSaleDepName, "sSaleDepName"); }
    }
    /// <summary>
    /// Response with sDay 0, sSaleDepName 1, fIncome 2, sStockNum 3, vLHBReasonDetail 4 and vDay 5.
    /// </summary>
    public sealed class GetLHBSaleDepDetailRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// fIncome is a float, so the float overloads of Write, Read and Display are used for it.
        /// </summary>
        private float _fIncome;
        /// <summary>
        /// Despite the s prefix that the string fields use, _sStockNum is an int. It is written,
        /// read and displayed through the int overloads, and it defaults to 0.
        /// </summary>
        private int _sStockNum;
        private System.Collections.Generic.List<LHBReasonDetail> _vLHBReasonDetail;
        private System.Collections.Generic.List<string> _vDay;
        private string _sDay = string.Empty;
        private string _sSaleDepName = string.Empty;
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public string sSaleDepName { get { return _sSaleDepName; } set { _sSaleDepName = value; } }
        public float fIncome { get { return _fIncome; } set { _fIncome = value; } }
        public int sStockNum { get { return _sStockNum; } set { _sStockNum = value; } }
        public System.Collections.Generic.List<LHBReasonDetail> vLHBReasonDetail { get { return _vLHBReasonDetail; } set { _vLHBReasonDetail = value; } }
        public System.Collections.Generic.List<string> vDay { get { return _vDay; } set { _vDay = value; } }
        public GetLHBSaleDepDetailRsp() { }
        /// <summary>
        /// Writes the six fields in tag order 0 to 5.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sDay,0);  _oProtocolEncodeStream_.Write(_sSaleDepName,1);  _oProtocolEncodeStream_.Write(_fIncome,2);  _oProtocolEncodeStream_.Write(_sStockNum,3);  _oProtocolEncodeStream_.Write(_vLHBReasonDetail,4);  _oProtocolEncodeStream_.Write(_vDay,5); }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sDay = _is.Read(_sDay,0, false);  _sSaleDepName = _is.Read(_sSaleDepName,1, false);  _fIncome = _is.Read(_fIncome,2, false);  _sStockNum = _is.Read(_sStockNum,3, false);  _vLHBReasonDetail = _is.Read<LHBReasonDetail>(_vLHBReasonDetail,4, false);  _vDay = _is.Read<string>(_vDay,5, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sDay, "sDay");  _oPd.Display(_sSaleDepName, "sSaleDepName");  _oPd.Display(_fIncome, "fIncome");  _oPd.Display(_sStockNum, "sStockNum");  _oPd.Display<LHBReasonDetail>(_vLHBReasonDetail, "vLHBReasonDetail");  _oPd.Display<string>(_vDay, "vDay"); }
    }
    /// <summary>
    /// Request with UserInfo at tag 0 and sDay at tag 1, the same layout as GetLHBStockListReq.
    /// </summary>
    public sealed class GetLHBSaleDepListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private string _sDay = string.Empty;
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public GetLHBSaleDepListReq() { }
        /// <summary>
        /// Only two tags, 0 and 1, are used, so this encoding and GetLHBStockListReq's encoding
        /// share the same shape.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_stUserInfo,0);  _oProtocolEncodeStream_.Write(_sDay,1); }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _stUserInfo = _is.Read<UserInfo>(0, false);  _sDay = _is.Read(_sDay,1, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display<UserInfo>(_stUserInfo, "stUserInfo");  _oPd.Display(_sDay, "sDay"); }
    }
    /// <summary>
    /// Response with sDay at tag 0, vSaleDepList at tag 1 and vDay at tag 2.
    /// </summary>
    public sealed class GetLHBSaleDepListRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private System.Collections.Generic.List<LHBSaleDepInfo> _vSaleDepList;
        private System.Collections.Generic.List<string> _vDay;
        private string _sDay = string.Empty;
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public System.Collections.Generic.List<LHBSaleDepInfo> vSaleDepList { get { return _vSaleDepList; } set { _vSaleDepList = value; } }
        public System.Collections.Generic.List<string> vDay { get { return _vDay; } set { _vDay = value; } }
        public GetLHBSaleDepListRsp() { }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sDay,0);  _oProtocolEncodeStream_.Write(_vSaleDepList,1);  _oProtocolEncodeStream_.Write(_vDay,2); }
        /// <summary>
        /// The list reads pass the current lists in and store the returned ones. Both lists stay
        /// null on a fresh instance until they are assigned or read.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sDay = _is.Read(_sDay,0, false);  _vSaleDepList = _is.Read<LHBSaleDepInfo>(_vSaleDepList,1, false);  _vDay = _is.Read<string>(_vDay,2, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sDay, "sDay");  _oPd.Display<LHBSaleDepInfo>(_vSaleDepList, "vSaleDepList");  _oPd.Display<string>(_vDay, "vDay"); }
    }
    /// <summary>
    /// Request with UserInfo at tag 0 and sDay at tag 1.
    /// </summary>
    public sealed class GetLHBStockListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private string _sDay = string.Empty;
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public GetLHBStockListReq() { }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_stUserInfo,0);  _oProtocolEncodeStream_.Write(_sDay,1); }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _stUserInfo = _is.Read<UserInfo>(0, false);  _sDay = _is.Read(_sDay,1, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display<UserInfo>(_stUserInfo, "stUserInfo");  _oPd.Display(_sDay, "sDay"); }
    }
    /// <summary>
    /// Carries the same kinds of fields as GetLHBListRsp but with different tags. For example,
    /// iSHSecNum is tag 1 here and tag 2 there, because sWeekDay is absent. Bytes written by one
    /// class therefore do not line up with the other's ReadFrom.
    /// </summary>
    public sealed class GetLHBStockListRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private int _iSHSecNum;
        private int _iSZSecNum;
        private System.Collections.Generic.List<LHBSecInfo> _vSecList;
        private System.Collections.Generic.List<string> _vDay;
        private string _sDay = string.Empty;
        public string sDay { get { return _sDay; } set { _sDay = value; } }
        public int iSHSecNum { get { return _iSHSecNum; } set { _iSHSecNum = value; } }
        public int iSZSecNum { get { return _iSZSecNum; } set { _iSZSecNum = value; } }
        public System.Collections.Generic.List<LHBSecInfo> vSecList { get { return _vSecList; } set { _vSecList = value; } }
        public System.Collections.Generic.List<string> vDay { get { return _vDay; } set { _vDay = value; } }
        public GetLHBStockListRsp() { }
        /// <summary>
        /// Tag map: sDay 0, iSHSecNum 1, iSZSecNum 2, vSecList 3, vDay 4.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sDay,0);  _oProtocolEncodeStream_.Write(_iSHSecNum,1);  _oProtocolEncodeStream_.Write(_iSZSecNum,2);  _oProtocolEncodeStream_.Write(_vSecList,3);  _oProtocolEncodeStream_.Write(_vDay,4); }
        /// <summary>
        /// Reads back the five fields under the same tags. vSecList is decoded as a list of
        /// LHBSecInfo, matching the type written.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sDay = _is.Read(_sDay,0, false);  _iSHSecNum = _is.Read(_iSHSecNum,1, false);  _iSZSecNum = _is.Read(_iSZSecNum,2, false);  _vSecList = _is.Read<LHBSecInfo>(_vSecList,3, false);  _vDay = _is.Read<string>(_vDay,4, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sDay, "sDay");  _oPd.Display(_iSHSecNum, "iSHSecNum");  _oPd.Display(_iSZSecNum, "iSZSecNum");  _oPd.Display<LHBSecInfo>(_vSecList, "vSecList");  _oPd.Display<string>(_vDay, "vDay"); }
    }
    /// <summary>
    /// Request with UserInfo at tag 0, AccountTicket at tag 1 and sCircleId at tag 2.
    /// </summary>
    public sealed class GetLatestSelectSecReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo _stUserInfo;
        /// <summary>
        /// Like _stUserInfo, this reference starts null until it is set or read.
        /// </summary>
        private AccountTicket _stAccountTicket;
        private string _sCircleId = string.Empty;
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        public AccountTicket stAccountTicket { get { return _stAccountTicket; } set { _stAccountTicket = value; } }
        public string sCircleId { get { return _sCircleId; } set { _sCircleId = value; } }
        public GetLatestSelectSecReq() { }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_stUserInfo,0);  _oProtocolEncodeStream_.Write(_stAccountTicket,1);  _oProtocolEncodeStream_.Write(_sCircleId,2); }
        /// <summary>
        /// Both struct fields are read with Read&lt;T&gt;(tag, false) and replace the existing
        /// references. Only the string read passes in its current value.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _stUserInfo = _is.Read<UserInfo>(0, false);  _stAccountTicket = _is.Read<AccountTicket>(1, false);  _sCircleId = _is.Read(_sCircleId,2, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display<UserInfo>(_stUserInfo, "stUserInfo");  _oPd.Display<AccountTicket>(_stAccountTicket, "stAccountTicket");  _oPd.Display(_sCircleId, "sCircleId"); }
    }
    /// <summary>
    /// Response holding a single security code string at tag 0. It starts as an empty string.
    /// </summary>
    public sealed class GetLatestSelectSecRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private string _sSecCode = string.Empty;
        public string sSecCode { get { return _sSecCode; } set { _sSecCode = value; } }
        public GetLatestSelectSecRsp() { }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) { LANBENOR.Core.Protocol.ProtocolEncodeStream _oProtocolEncodeStream_ = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);  _oProtocolEncodeStream_.Write(_sSecCode,0); }
        /// <summary>
        /// Reads the code back under tag 0, the same tag that WriteTo uses.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) { _sSecCode = _is.Read(_sSecCode,0, false); }
        public override void Display(System.Text.StringBuilder _os,int _level) { LANBENOR.Core.Protocol.ProtocolDisplayer _oPd = new LANBENOR.Core.Protocol.ProtocolDisplayer( _os, _level ); _oPd.Display(_sSecCode, "sSecCode"); }
    }
}
