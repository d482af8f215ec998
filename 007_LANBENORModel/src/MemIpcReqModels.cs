/*
 * Defines request and response messages for several exchanges: a buy-signal query, account
 * information, a CRM push, CYQ data, cache keys and values, calendar cache records and a CCH test
 * pair. Every class extends ProtocolStruct and follows one pattern: WriteTo writes each property
 * under a fixed integer tag, ReadFrom reads the same tags in the same order and assigns the
 * results, and Display appends each property to a StringBuilder at the given level. Responses
 * carry lists of item structs (CYQRsp holds CYQItem, BuySignalRsp holds BuySignalRst, CCHTestAns
 * holds CCHTestCodeInfo), so changing an item's tags affects every message that carries it.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Buy-signal request holding only a UserInfo struct under tag 0; the field starts as null, and
    /// WriteTo passes whatever is set at call time.
    /// </summary>
    public sealed class BuySignalReq : ProtocolStruct
    {
        private UserInfo _stUserInfo = null;
        public BuySignalReq()
        {
        }

        /// <summary>
        /// WriteTo wraps the supplied stream in a new ProtocolEncodeStream and writes through that
        /// wrapper, the same pattern every class in this file follows.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Nested structs are read through the generic Read overload with the tag alone, and
            // the returned object replaces the field reference.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
        }

        #region Get/Set属性
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        #endregion
    }

    /// <summary>
    /// AS2CRM通知后台额外初始化账号信息之后返回的响应结构体
    /// </summary>
    public sealed class CRMNeedAccountInfo : ProtocolStruct
    {
        /// <summary>
        /// Defaults: account id 0, strings empty, gender 0 and the phone-binding flag false, which
        /// is what WriteTo emits for any field left unset.
        /// </summary>
        private long _iAccountId = 0;
        private string _sUserName = string.Empty;
        private string _sFaceUrl = string.Empty;
        private int _iGender = 0;
        private string _sProvince = string.Empty;
        private string _sCity = string.Empty;
        private string _sUserRealName = string.Empty;
        private bool _bHasPhoneNumber = false;
        private string _sZFBUserId = string.Empty;

        public CRMNeedAccountInfo()
        {
        }
        /// <summary>
        /// Tags here are not contiguous: 0, 1, then 6 to 9, then 14 to 16. ReadFrom uses exactly
        /// the same numbers, and the gaps have to be kept as they are; closing them would shift
        /// every later field onto a different tag.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The long account id goes through WriteUInt32 under tag 0, and ReadFrom restores it
            // through ReadUInt32; the two calls are a pair and must be changed together.
            _os.WriteUInt32(this.iAccountId, 0);
            _os.Write(this.sUserName, 1);
            _os.Write(this.sFaceUrl, 6);
            _os.Write(this.iGender, 7);
            _os.Write(this.sProvince, 8);
            _os.Write(this.sCity, 9);
            _os.Write(this.sUserRealName, 14);
            _os.Write(this.bHasPhoneNumber, 15);
            _os.Write(this.sZFBUserId, 16);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
            this.sUserName = _is.Read(this.sUserName, 1, false);
            this.sFaceUrl = _is.Read(this.sFaceUrl, 6, false);
            this.iGender = _is.Read(this.iGender, 7, false);
            this.sProvince = _is.Read(this.sProvince, 8, false);
            this.sCity = _is.Read(this.sCity, 9, false);
            this.sUserRealName = _is.Read(this.sUserRealName, 14, false);
            this.bHasPhoneNumber = _is.Read(this.bHasPhoneNumber, 15, false);
            this.sZFBUserId = _is.Read(this.sZFBUserId, 16, false);
        }

        /// <summary>
        /// Display lists the nine fields in the same order as WriteTo, each with its own l.ej
        /// argument.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iAccountId, l.ej(1628065485));
            _ds.Display(this.sUserName, l.ej(1628065468));
            _ds.Display(this.sFaceUrl, l.ej(1628064097));
            _ds.Display(this.iGender, l.ej(1628064082));
            _ds.Display(this.sProvince, l.ej(1628064068));
            _ds.Display(this.sCity, l.ej(1628064052));
            _ds.Display(this.sUserRealName, l.ej(1628064232));
            _ds.Display(this.bHasPhoneNumber, l.ej(1628071072));
            _ds.Display(this.sZFBUserId, l.ej(1628071050));
        }

        #region Get/Set属性
        /// <summary>
        /// 账户id
        /// </summary>
        public long iAccountId
        {
            get { return _iAccountId; }
            set { _iAccountId = value; }
        }
        /// <summary>
        /// 账户昵称
        /// </summary>
        public string sUserName
        {
            get { return _sUserName; }
            set { _sUserName = value; }
        }

        /// <summary>
        /// 头像Url
        /// </summary>
        public string sFaceUrl
        {
            get { return _sFaceUrl; }
            set { _sFaceUrl = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public int iGender
        {
            get { return _iGender; }
            set { _iGender = value; }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public string sProvince
        {
            get { return _sProvince; }
            set { _sProvince = value; }
        }

        /// <summary>
        /// 城市
        /// </summary>
        public string sCity
        {
            get { return _sCity; }
            set { _sCity = value; }
        }

        /// <summary>
        /// 真实名称
        /// </summary>
        public string sUserRealName
        {
            get { return _sUserRealName; }
            set { _sUserRealName = value; }
        }
        /// <summary>
        /// 是否绑定手机
        /// </summary>
        public bool bHasPhoneNumber
        {
            get { return _bHasPhoneNumber; }
            set { _bHasPhoneNumber = value; }
        }
        /// <summary>
        /// 支付宝唯一标识
        /// </summary>
        public string sZFBUserId
        {
            get { return _sZFBUserId; }
            set { _sZFBUserId = value; }
        }
        #endregion
    }

    /// <summary>
    /// CRM专用业务Apns推送，通知其他模块做业务解包逻辑的结构体
    /// </summary>
    public sealed class CRMPushInfoReq : ProtocolStruct
    {
        /// <summary>
        /// The user-number list starts as null; the other strings start empty and the timestamp
        /// starts at 0.
        /// </summary>
        private List<string> _vUserNumber = null;
        private string _sTitle = string.Empty;
        private string _sDescribe = string.Empty;
        private string _sUrl = string.Empty;
        private long _lTimeCurrent = 0;
        private string _sCheckInfo = string.Empty;

        public CRMPushInfoReq()
        {
        }
        /// <summary>
        /// Writes the recipients, title, description, url, current time and check info under tags 0
        /// to 5 in that order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vUserNumber, 0);
            _os.Write(this.sTitle, 1);
            _os.Write(this.sDescribe, 2);
            _os.Write(this.sUrl, 3);
            _os.Write(this.lTimeCurrent, 4);
            _os.Write(this.sCheckInfo, 5);
        }

        /// <summary>
        /// Reads tags 0 to 5 into the same properties WriteTo wrote them from; the list read at tag
        /// 0 replaces any list that was set earlier.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vUserNumber = _is.Read(this.vUserNumber, 0, false);
            this.sTitle = _is.Read(this.sTitle, 1, false);
            this.sDescribe = _is.Read(this.sDescribe, 2, false);
            this.sUrl = _is.Read(this.sUrl, 3, false);
            this.lTimeCurrent = _is.Read(this.lTimeCurrent, 4, false);
            this.sCheckInfo = _is.Read(this.sCheckInfo, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vUserNumber, l.ej(1628071801));
            _ds.Display(this.sTitle, l.ej(1628061802));
            _ds.Display(this.sDescribe, l.ej(1628071783));
            _ds.Display(this.sUrl, l.ej(1628061789));
            _ds.Display(this.lTimeCurrent, l.ej(1628071767));
            _ds.Display(this.sCheckInfo, l.ej(1628071748));
        }

        #region Get/Set属性
        /// <summary>
        /// 用户账户ID编号
        /// </summary>
        public List<string> vUserNumber
        {
            get { return _vUserNumber; }
            set { _vUserNumber = value; }
        }
        /// <summary>
        /// Push标题
        /// </summary>
        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }
        /// <summary>
        /// Push描述
        /// </summary>
        public string sDescribe
        {
            get { return _sDescribe; }
            set { _sDescribe = value; }
        }
        /// <summary>
        /// Push后台打开的网页地址
        /// </summary>
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }
        /// <summary>
        /// 当前时间
        /// </summary>
        public long lTimeCurrent
        {
            get { return _lTimeCurrent; }
            set { _lTimeCurrent = value; }
        }
        /// <summary>
        /// 校验信息
        /// </summary>
        public string sCheckInfo
        {
            get { return _sCheckInfo; }
            set { _sCheckInfo = value; }
        }
        #endregion
    }

    /// <summary>
    /// CRM专用业务Apns推送，通知其他模块做业务解包逻辑的响应结构体
    /// </summary>
    public sealed class CRMPushInfoRsp : ProtocolStruct
    {
        /// <summary>
        /// iReturnCode is the only field, under tag 0; per its summary, 0 means success and any
        /// other value means an error.
        /// </summary>
        private int _iReturnCode = 0;

        public CRMPushInfoRsp()
        {
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iReturnCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iReturnCode = _is.Read(this.iReturnCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iReturnCode, l.ej(1628071731));
        }

        #region Get/Set属性
        /// <summary>
        /// 返回值，0，表示成功，其他表示错误
        /// </summary>
        public int iReturnCode
        {
            get { return _iReturnCode; }
            set { _iReturnCode = value; }
        }
        #endregion
    }

    /// <summary>
    /// CYQ请求响应子结构体
    /// </summary>
    public sealed class CYQItem : ProtocolStruct
    {
        /// <summary>
        /// One entry of a CYQ result: a float price under tag 0 paired with a long volume under tag
        /// 1, both starting at zero.
        /// </summary>
        private float _fPrice = 0.0f;
        private long _lVolume = 0;

        public CYQItem()
        {
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.fPrice, 0);
            _os.Write(this.lVolume, 1);
        }

        /// <summary>
        /// Reads price, then volume, by the same tags used in WriteTo; each call receives the
        /// current value along with its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.fPrice = _is.Read(this.fPrice, 0, false);
            this.lVolume = _is.Read(this.lVolume, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.fPrice, l.ej(1628061923));
            _ds.Display(this.lVolume, l.ej(1628071713));
        }

        #region Get/Set属性
        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }

        public long lVolume
        {
            get { return _lVolume; }
            set { _lVolume = value; }
        }
        #endregion
    }

    /// <summary>
    /// CYQ请求响应结构体
    /// </summary>
    public sealed class CYQReq : ProtocolStruct
    {
        /// <summary>
        /// The security code string goes under tag 0 and the integer date under tag 1.
        /// </summary>
        private string _sDtSecCode = string.Empty;
        private int _iDate = 0;
        public CYQReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.iDate, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.iDate = _is.Read(this.iDate, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, l.ej(1628065587));
            _ds.Display(this.iDate, l.ej(1628073872));
        }

        #region Get/Set属性
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        #endregion
    }

    /// <summary>
    /// CYQ响应结构体
    /// </summary>
    public sealed class CYQRsp : ProtocolStruct
    {
        /// <summary>
        /// Holds the date and the list of CYQItem entries; the list starts as null until it is
        /// assigned or decoded.
        /// </summary>
        private int _iDate = 0;
        private List<CYQItem> _vCYQItem = null;

        public CYQRsp()
        {
        }
        /// <summary>
        /// Tag numbers are per struct: here the date is tag 0 and the item list is tag 1, the
        /// reverse of CYQReq, where the date sits at tag 1. Copying tag numbers between the two
        /// classes would misplace fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iDate, 0);
            _os.Write(this.vCYQItem, 1);
        }

        /// <summary>
        /// The list is read with the same Read call shape as the scalar fields, passing the current
        /// list and tag 1.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iDate = _is.Read(this.iDate, 0, false);
            this.vCYQItem = _is.Read(this.vCYQItem, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The date is shown with the same l.ej argument that CYQReq uses for its own date.
            _ds.Display(this.iDate, l.ej(1628073872));
            _ds.Display(this.vCYQItem, l.ej(1628071699));
        }

        #region Get/Set属性
        /// <summary>
        /// CYQ日期
        /// </summary>
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        /// <summary>
        /// CYQ集合
        /// </summary>
        public List<CYQItem> vCYQItem
        {
            get { return _vCYQItem; }
            set { _vCYQItem = value; }
        }
        #endregion
    }

    /// <summary>
    /// Cache值请求
    /// </summary>
    public sealed class CacheBaseLocalKey : ProtocolStruct
    {
        /// <summary>
        /// A single string key under tag 0 that starts empty.
        /// </summary>
        private string _sKey = string.Empty;
        public CacheBaseLocalKey()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sKey, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sKey = _is.Read(this.sKey, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sKey, l.ej(1628071684));
        }

        #region Get/Set属性
        /// <summary>
        /// sKey
        /// </summary>
        public string sKey
        {
            get { return _sKey; }
            set { _sKey = value; }
        }
        #endregion
    }

    /// <summary>
    /// Cache值请求
    /// </summary>
    public sealed class CacheBaseLocalValue : ProtocolStruct
    {
        /// <summary>
        /// Counterpart of CacheBaseLocalKey for the value side: one string under tag 0 that starts
        /// empty.
        /// </summary>
        private string _sValue = string.Empty;
        public CacheBaseLocalValue()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sValue, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sValue = _is.Read(this.sValue, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sValue, l.ej(1628071929));
        }

        #region Get/Set属性
        /// <summary>
        /// sValue
        /// </summary>
        public string sValue
        {
            get { return _sValue; }
            set { _sValue = value; }
        }
        #endregion
    }

    /// <summary>
    /// Cache值请求
    /// </summary>
    public sealed class CacheContent : ProtocolStruct
    {
        private string _sContent = string.Empty;
        private string _sMd5 = string.Empty;
        public CacheContent()
        {
        }
        /// <summary>
        /// Content goes under tag 0 and the sMd5 string under tag 1; no code here computes that
        /// string or checks it against the content.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sContent, 0);
            _os.Write(this.sMd5, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sContent = _is.Read(this.sContent, 0, false);
            this.sMd5 = _is.Read(this.sMd5, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sContent, l.ej(1628067473));
            _ds.Display(this.sMd5, l.ej(1628071916));
        }

        #region Get/Set属性
        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }
        public string sMd5
        {
            get { return _sMd5; }
            set { _sMd5 = value; }
        }
        #endregion
    }

    /// <summary>
    /// CacheKey值
    /// </summary>
    public sealed class CacheValue : ProtocolStruct
    {
        /// <summary>
        /// lastTime
        /// </summary>
        private int _iLastTime = 0;
        /// <summary>
        /// count
        /// </summary>
        private int _iCount = 0;
        public CacheValue()
        {
        }
        /// <summary>
        /// Writes the lastTime value under tag 0 and the count under tag 1; both are ints that
        /// start at 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iLastTime, 0);
            _os.Write(this.iCount, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iLastTime = _is.Read(this.iLastTime, 0, false);
            this.iCount = _is.Read(this.iCount, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iLastTime, l.ej(1628071905));
            _ds.Display(this.iCount, l.ej(1628071889));
        }

        #region Get/Set属性
        /// <summary>
        /// lastTime
        /// </summary>
        public int iLastTime
        {
            get { return _iLastTime; }
            set { _iLastTime = value; }
        }
        /// <summary>
        /// count
        /// </summary>
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }
        #endregion
    }

    /// <summary>
    /// 日历事件记录值
    /// </summary>
    public sealed class CalendarEventCacheInfo : ProtocolStruct
    {
        /// <summary>
        /// Holds a list of CalendarEventDetail under tag 0; it starts as null.
        /// </summary>
        private List<CalendarEventDetail> _value = null;

        public CalendarEventCacheInfo()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // this.value names the property here. Inside the property's own setter, the bare word
            // value means the incoming assigned value instead.
            _os.Write(this.value, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.value = _is.Read(this.value, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.value, l.ej(1628071876));
        }

        #region Get/Set属性
        public List<CalendarEventDetail> value
        {
            get { return _value; }
            // In this setter, value is the C# implicit setter parameter, which shadows the
            // property of the same name, so the line stores the assigned list rather than reading
            // the property.
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Sends a list of security code strings under tag 0; CCHTestAns answers under the same tag
    /// with CCHTestCodeInfo items instead of strings.
    /// </summary>
    public sealed class CCHTestReq : ProtocolStruct
    {
        private List<string> _vtDtSecCode = null;
        public CCHTestReq()
        {
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vtDtSecCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtDtSecCode = _is.Read(this.vtDtSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Uses the same l.ej argument as the list in CCHTestAns.
            _ds.Display(this.vtDtSecCode, l.ej(1628071090));
        }

        #region Get/Set属性
        public List<string> vtDtSecCode
        {
            get { return _vtDtSecCode; }
            set { _vtDtSecCode = value; }
        }
        #endregion
    }

    /// <summary>
    /// Buy-signal response with two lists of BuySignalRst and a date string. The list fields have
    /// no initializer, so they start as null, while sDate starts empty.
    /// </summary>
    public sealed class BuySignalRsp : ProtocolStruct
    {
        private List<BuySignalRst> _vtIncBuySignalRst;
        private List<BuySignalRst> _vtWinBuySignalRst;
        private string _sDate = string.Empty;
        public BuySignalRsp()
        {
        }
        /// <summary>
        /// Tags 0 and 1 carry the two result lists and tag 2 carries the date.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vtIncBuySignalRst, 0);
            _os.Write(this.vtWinBuySignalRst, 1);
            _os.Write(this.sDate, 2);
        }

        /// <summary>
        /// Reads the same three tags in the same order, and each result replaces its field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtIncBuySignalRst = _is.Read(this.vtIncBuySignalRst, 0, false);
            this.vtWinBuySignalRst = _is.Read(this.vtWinBuySignalRst, 1, false);
            this.sDate = _is.Read(this.sDate, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtIncBuySignalRst, l.ej(1628070930));
            _ds.Display(this.vtWinBuySignalRst, l.ej(1628071162));
            _ds.Display(this.sDate, l.ej(1628062214));
        }

        #region Get/Set属性
        public List<BuySignalRst> vtIncBuySignalRst
        {
            get { return _vtIncBuySignalRst; }
            set { _vtIncBuySignalRst = value; }
        }
        public List<BuySignalRst> vtWinBuySignalRst
        {
            get { return _vtWinBuySignalRst; }
            set { _vtWinBuySignalRst = value; }
        }
        public string sDate
        {
            get { return _sDate; }
            set { _sDate = value; }
        }
        #endregion
    }
    /// <summary>
    /// One buy-signal result, pairing a MarginTradeDt under tag 0 with a StockBackTraceRst under
    /// tag 1; both start as null.
    /// </summary>
    public sealed class BuySignalRst : ProtocolStruct
    {
        private MarginTradeDt _stMarginTradeDt = null;
        private StockBackTraceRst _stStockBackTraceRst = null;
        public BuySignalRst()
        {
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stMarginTradeDt, 0);
            _os.Write(this.stStockBackTraceRst, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both nested structs are read by tag through the generic overload, replacing any
            // objects assigned earlier.
            this.stMarginTradeDt = _is.Read<MarginTradeDt>(0, false);
            this.stStockBackTraceRst = _is.Read<StockBackTraceRst>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<MarginTradeDt>(this.stMarginTradeDt, l.ej(1628071138));
            _ds.Display<StockBackTraceRst>(this.stStockBackTraceRst, l.ej(1628071116));
        }

        #region Get/Set属性
        public MarginTradeDt stMarginTradeDt
        {
            get { return _stMarginTradeDt; }
            set { _stMarginTradeDt = value; }
        }
        public StockBackTraceRst stStockBackTraceRst
        {
            get { return _stStockBackTraceRst; }
            set { _stStockBackTraceRst = value; }
        }
        #endregion
    }

    /// <summary>
    /// 用于测试De影响A, 响应信息
    /// </summary>
    public sealed class CCHTestAns : ProtocolStruct
    {
        /// <summary>
        /// The answer list starts as null until it is set or read from tag 0.
        /// </summary>
        private List<CCHTestCodeInfo> _vtDtSecCode = null;
        public CCHTestAns()
        {
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vtDtSecCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtDtSecCode = _is.Read(this.vtDtSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtDtSecCode, l.ej(1628071090));
        }

        #region Get/Set属性
        public List<CCHTestCodeInfo> vtDtSecCode
        {
            get { return _vtDtSecCode; }
            set { _vtDtSecCode = value; }
        }
        #endregion
    }
    public sealed class CCHTestCodeInfo : ProtocolStruct
    {
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// The integer literal 0 converts implicitly to 0f, the same starting price as the 0.0f
        /// default in CYQItem.
        /// </summary>
        private float _fPrice = 0;
        public CCHTestCodeInfo()
        {
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Code under tag 0 and float price under tag 1; ReadFrom reads them back by the same
            // tags in the same order.
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.fPrice, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.fPrice = _is.Read(this.fPrice, 1, false);
        }

        /// <summary>
        /// The labels reuse the l.ej arguments of CYQReq's security code and CYQItem's price.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, l.ej(1628065587));
            _ds.Display(this.fPrice, l.ej(1628061923));
        }

        #region Get/Set属性
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        #endregion
    }
}
