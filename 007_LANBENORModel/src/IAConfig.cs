/*
 * Message structs for the tagged binary protocol in LANBENOR.Core.Protocol. They include a request
 * carrying user info and an app id, a response holding an int-keyed map of result records, and
 * small records for key/value lists, a content string, and a description with a URL. Each struct's
 * WriteTo wraps the passed stream and writes every property under a numeric tag. ReadFrom reads
 * the properties back by the same tags with the required flag false, and Display renders each one
 * with a literal label. Nested structs go through the same Write, Read and Display calls as plain
 * fields.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Pairs the user info at tag 0 with the app id at tag 1; sAppId starts empty rather than null,
    /// while stUserInfo stays null until it is set or read.
    /// </summary>
    public sealed class IAActiveServerReq : ProtocolStruct
    {
        public UserInfo stUserInfo { get; set; }
        public string sAppId { get; set; } = string.Empty;
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Each write builds a fresh ProtocolEncodeStream around the caller's stream, and every
            // WriteTo in this file does the same.
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(stUserInfo, 0);
            _es.Write(sAppId, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the other fields, the user info is read with the generic Read<UserInfo> form
            // and no current value; the others pass their present value along with the tag.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sAppId = _is.Read(sAppId, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Labels are literal strings, so renaming a property does not change the name shown
            // here.
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sAppId, "sAppId");
        }
    };

    public sealed class IAActiveServerRsp : ProtocolStruct
    {
        /// <summary>
        /// The map is written and read under tag 0, and nothing here checks that a key equals its
        /// record's iTypeID.
        /// </summary>
        public Dictionary<int, IAActiveServerRst> mpTypeIDRst { get; set; }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(mpTypeIDRst, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mpTypeIDRst = _is.Read(mpTypeIDRst, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(mpTypeIDRst, "mpTypeIDRst");
        }
    };

    /// <summary>
    /// One result record: an int id at tag 0, a description at tag 1 that starts empty, and a
    /// string list at tag 2 that stays null until it is assigned or read.
    /// </summary>
    public sealed class IAActiveServerRst : ProtocolStruct
    {
        public int iTypeID { get; set; }
        public string sTypeDesc { get; set; } = string.Empty;
        public List<string> vtContent { get; set; }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iTypeID, 0);
            _es.Write(sTypeDesc, 1);
            _es.Write(vtContent, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // These tags must stay paired with those in WriteTo so that encoded output reads back
            // into the same properties.
            iTypeID = _is.Read(iTypeID, 0, false);
            sTypeDesc = _is.Read(sTypeDesc, 1, false);
            vtContent = _is.Read(vtContent, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iTypeID, "iTypeID");
            _ds.Display(sTypeDesc, "sTypeDesc");
            _ds.Display(vtContent, "vtContent");
        }
    };

    /// <summary>
    /// Holds a code string at tag 0, a list of key/value entries at tag 1 and an action string at
    /// tag 2. The properties only pass through to private backing fields with no checks, so they
    /// behave like auto-properties. Both strings start empty and the list starts null.
    /// </summary>
    public sealed class IABaseComInfo : ProtocolStruct
    {
        private string _ck_stock2_dt_sec_code = string.Empty;
        private List<IABaseComInfoStat> _ck_stock2_vt_IABaseComInfoStat;
        private string _ck_stock2_action = string.Empty;
        public string sDtSecCode
        {
            get { return _ck_stock2_dt_sec_code; }
            set { _ck_stock2_dt_sec_code = value; }
        }
        public List<IABaseComInfoStat> vtIABaseComInfoStat
        {
            get { return _ck_stock2_vt_IABaseComInfoStat; }
            set { _ck_stock2_vt_IABaseComInfoStat = value; }
        }
        public string sAction
        {
            get { return _ck_stock2_action; }
            set { _ck_stock2_action = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sDtSecCode, 0);
            _es.Write(vtIABaseComInfoStat, 1);
            _es.Write(sAction, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            vtIABaseComInfoStat = _is.Read(vtIABaseComInfoStat, 1, false);
            sAction = _is.Read(sAction, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(vtIABaseComInfoStat, "vtIABaseComInfoStat");
            _ds.Display(sAction, "sAction");
        }
    };


    /// <summary>
    /// A key/value string pair stored in IABaseComInfo's list. Because that list is a List, the
    /// same key can appear more than once, and nothing here merges duplicates.
    /// </summary>
    public sealed class IABaseComInfoStat : ProtocolStruct
    {
        private string _ck_stock2_s_key = string.Empty;
        private string _ck_stock2_s_value = string.Empty;
        public string sKey
        {
            get { return _ck_stock2_s_key; }
            set { _ck_stock2_s_key = value; }
        }
        public string sValue
        {
            get { return _ck_stock2_s_value; }
            set { _ck_stock2_s_value = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sKey, 0);
            _es.Write(sValue, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sKey = _is.Read(sKey, 0, false);
            sValue = _is.Read(sValue, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sKey, "sKey");
            _ds.Display(sValue, "sValue");
        }
    };

    /// <summary>
    /// A single-field struct carrying one content string under tag 0, empty by default.
    /// </summary>
    public sealed class IAChat : ProtocolStruct
    {
        private string _ck_stock2_s_content = string.Empty;
        public string sContent
        {
            get { return _ck_stock2_s_content; }
            set { _ck_stock2_s_content = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sContent, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sContent = _is.Read(sContent, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sContent, "sContent");
        }
    };

    /// <summary>
    /// Two strings that both start empty, a description at tag 0 and a URL at tag 1; the URL is
    /// carried as plain text with no format check.
    /// </summary>
    public sealed class IACompanyPerformance : ProtocolStruct
    {
        private string _sDesc = string.Empty;
        private string _sDetailUrl = string.Empty;
        public string sDesc
        {
            get { return _sDesc; }
            set { _sDesc = value; }
        }
        public string sDetailUrl
        {
            get { return _sDetailUrl; }
            set { _sDetailUrl = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sDesc, 0);
            _es.Write(sDetailUrl, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDesc = _is.Read(sDesc, 0, false);
            sDetailUrl = _is.Read(sDetailUrl, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDesc, "sDesc");
            _ds.Display(sDetailUrl, "sDetailUrl");
        }
    };
}
