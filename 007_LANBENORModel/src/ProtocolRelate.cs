/*
 * Defines message types that each hold a few typed fields and move them to and from the protocol
 * streams. WriteTo emits every field to a ProtocolEncodeStream under a fixed small number,
 * ReadFrom pulls the same numbers back from a ProtocolDecodeStream into the properties, and
 * Display prints each field by name into a StringBuilder at a given level. Several types nest
 * others, such as NewsDesc, UserInfo or KLineReq, and these travel through the same Write, Read
 * and Display calls. In every type the numbers used by WriteTo and ReadFrom must match property by
 * property. FunctionInfo instead deep-copies itself through an XML round trip, and
 * FunctionInfoList fixes the XML element names for a list of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using Advisor = LANBENOR.Model.InvestAdvisor;

namespace LANBENOR.Model
{
    /// <summary>
    /// Pairs one NewsDesc with a list of further NewsDesc values. Both members start null until
    /// they are assigned or filled by ReadFrom.
    /// </summary>
    public sealed class FlashNewsItem : ProtocolStruct
    {
        public FlashNewsItem()
        {
        }

        private NewsDesc _stNewsDesc;
        public NewsDesc stNewsDesc
        {
            get { return _stNewsDesc; }
            set { _stNewsDesc = value; }
        }

        private List<NewsDesc> _vtFlashNewsDesc;
        public List<NewsDesc> vtFlashNewsDesc
        {
            get { return _vtFlashNewsDesc; }
            set { _vtFlashNewsDesc = value; }
        }

        /// <summary>
        /// Writes through a new ProtocolEncodeStream built over es rather than es itself, as every
        /// WriteTo in this file does. The single item goes under 0 and the list under 1, the same
        /// numbers ReadFrom uses.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.stNewsDesc, 0);

            _os.Write(this.vtFlashNewsDesc, 1);

        }
        /// <summary>
        /// The single struct is read by type and number alone, while the list read is also handed
        /// the current list value. Numbers 0 and 1 must stay in step with WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stNewsDesc = _is.Read<NewsDesc>(0, false);

            this.vtFlashNewsDesc = _is.Read<NewsDesc>(this.vtFlashNewsDesc, 1, false);

        }
        /// <summary>
        /// Uses the typed Display overload for both the single NewsDesc and the list, labelling
        /// each entry with its property name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<NewsDesc>(this.stNewsDesc, "stNewsDesc");
            _ds.Display<NewsDesc>(this.vtFlashNewsDesc, "vtFlashNewsDesc");

        }
    }


    /// <summary>
    /// Request carrying a start id, an end id and the user's info. The two id strings start as
    /// string.Empty rather than null, while stUserInfo starts null.
    /// </summary>
    public sealed class FlashNewsListReq : ProtocolStruct
    {
        public FlashNewsListReq()
        {
        }

        private string _sStartId = string.Empty;
        public string sStartId
        {
            get { return _sStartId; }
            set { _sStartId = value; }
        }

        private string _sEndId = string.Empty;
        public string sEndId
        {
            get { return _sEndId; }
            set { _sEndId = value; }
        }

        private UserInfo _stUserInfo;
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        /// Start id, end id and user info go under 0, 1 and 2 in that order. Each number must stay
        /// equal to the one ReadFrom uses for the same property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.sStartId, 0);

            _os.Write(this.sEndId, 1);

            _os.Write(this.stUserInfo, 2);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each string read is handed the property's current value, which on a fresh instance
            // is string.Empty.
            this.sStartId = _is.Read(this.sStartId, 0, false);

            this.sEndId = _is.Read(this.sEndId, 1, false);

            // The nested UserInfo is read by type and number only, like every struct member in
            // this file.
            this.stUserInfo = _is.Read<UserInfo>(2, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sStartId, "sStartId");
            _ds.Display(this.sEndId, "sEndId");
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");

        }
    }


    /// <summary>
    /// Response holding a list of NewsDesc under vtId and a single sNextNewsID string. The list
    /// starts null and the id starts empty.
    /// </summary>
    public sealed class FlashNewsListRsp : ProtocolStruct
    {
        public FlashNewsListRsp()
        {
        }

        private List<NewsDesc> _vtId;
        public List<NewsDesc> vtId
        {
            get { return _vtId; }
            set { _vtId = value; }
        }

        private string _sNextNewsID = string.Empty;
        public string sNextNewsID
        {
            get { return _sNextNewsID; }
            set { _sNextNewsID = value; }
        }

        /// <summary>
        /// The list is written under 0 and the next id under 1, matching ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.vtId, 0);

            _os.Write(this.sNextNewsID, 1);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtId = _is.Read<NewsDesc>(this.vtId, 0, false);

            this.sNextNewsID = _is.Read(this.sNextNewsID, 1, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<NewsDesc>(this.vtId, "vtId");
            _ds.Display(this.sNextNewsID, "sNextNewsID");

        }
    }

    //协议结构体,FlashNews请求
    public sealed class FlashNewsReq : ProtocolStruct
    {
        /// <summary>
        /// Request holding user info, a list of news id strings and a count. The list and the user
        /// info start null, and iMaxCount starts at 0.
        /// </summary>
        public FlashNewsReq()
        {
        }

        private UserInfo _stUserInfo;
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        private List<string> _vCachedNewsIds;
        public List<string> vCachedNewsIds
        {
            get { return _vCachedNewsIds; }
            set { _vCachedNewsIds = value; }
        }

        private int _iMaxCount;
        public int iMaxCount
        {
            get { return _iMaxCount; }
            set { _iMaxCount = value; }
        }

        /// <summary>
        /// User info is written first under 0, then the cached id list under 1 and the count under
        /// 2. ReadFrom follows the same order and numbers.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.stUserInfo, 0);

            _os.Write(this.vCachedNewsIds, 1);

            _os.Write(this.iMaxCount, 2);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);

            // The string list read is handed the current list, which is null on a fresh instance.
            this.vCachedNewsIds = _is.Read(this.vCachedNewsIds, 1, false);

            this.iMaxCount = _is.Read(this.iMaxCount, 2, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.vCachedNewsIds, "vCachedNewsIds");
            _ds.Display(this.iMaxCount, "iMaxCount");

        }
    }

    //协议结构体,FlashNews响应
    public sealed class FlashNewsRsp : ProtocolStruct
    {
        public FlashNewsRsp()
        {
        }

        /// <summary>
        /// The only member of this response is a list of NewsDesc. It starts null.
        /// </summary>
        private List<NewsDesc> _vtNewsDescs;
        public List<NewsDesc> vtNewsDescs
        {
            get { return _vtNewsDescs; }
            set { _vtNewsDescs = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Number 0 is the only one used by this type, in both WriteTo and ReadFrom.
            _os.Write(this.vtNewsDescs, 0);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtNewsDescs = _is.Read<NewsDesc>(this.vtNewsDescs, 0, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Unlike FlashNewsItem, this list uses the untyped Display overload. The output is
            // still labelled with the property name.
            _ds.Display(this.vtNewsDescs, "vtNewsDescs");

        }
    }


    /// <summary>
    /// Carries an int result code, a method name, a string-to-string parameter map and a JSON
    /// response string. The map starts null and both strings start empty.
    /// </summary>
    public sealed class FlushCacheReq : ProtocolStruct
    {
        public FlushCacheReq()
        {
        }


        private int _iRet;
        public int iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        private string _sMethod = string.Empty;
        public string sMethod
        {
            get { return _sMethod; }
            set { _sMethod = value; }
        }

        private Dictionary<string, string> _mParams;
        public Dictionary<string, string> mParams
        {
            get { return _mParams; }
            set { _mParams = value; }
        }

        private string _sResponseJson = string.Empty;
        public string sResponseJson
        {
            get { return _sResponseJson; }
            set { _sResponseJson = value; }
        }

        /// <summary>
        /// The four members go under 0 to 3 in declaration order. ReadFrom reads them back with the
        /// same numbers.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.iRet, 0);

            _os.Write(this.sMethod, 1);

            _os.Write(this.mParams, 2);

            _os.Write(this.sResponseJson, 3);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRet = _is.Read(this.iRet, 0, false);

            this.sMethod = _is.Read(this.sMethod, 1, false);

            // The map read is handed the current map, which is null unless it was set before
            // ReadFrom.
            this.mParams = _is.Read(this.mParams, 2, false);

            this.sResponseJson = _is.Read(this.sResponseJson, 3, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRet, "iRet");
            _ds.Display(this.sMethod, "sMethod");
            _ds.Display(this.mParams, "mParams");
            _ds.Display(this.sResponseJson, "sResponseJson");

        }

    }

    /// <summary>
    /// Request naming an advisor by id with an int follow status, plus the user's info and account
    /// ticket. Both structs start null and the id starts empty.
    /// </summary>
    public sealed class FollowAdvisorReq : ProtocolStruct
    {
        public FollowAdvisorReq()
        {
        }


        private UserInfo _stUserInfo;
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        private AccountTicket _stAccountTicket;
        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }

        private string _sAdvisorId = string.Empty;
        public string sAdvisorId
        {
            get { return _sAdvisorId; }
            set { _sAdvisorId = value; }
        }

        private int _iFollowStatus;
        public int iFollowStatus
        {
            get { return _iFollowStatus; }
            set { _iFollowStatus = value; }
        }

        /// <summary>
        /// The two nested structs come first under 0 and 1, then the advisor id under 2 and the
        /// status under 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.stUserInfo, 0);

            _os.Write(this.stAccountTicket, 1);

            _os.Write(this.sAdvisorId, 2);

            _os.Write(this.iFollowStatus, 3);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both nested structs are read by type and number. Their order and numbers mirror
            // WriteTo.
            this.stUserInfo = _is.Read<UserInfo>(0, false);

            this.stAccountTicket = _is.Read<AccountTicket>(1, false);

            this.sAdvisorId = _is.Read(this.sAdvisorId, 2, false);

            this.iFollowStatus = _is.Read(this.iFollowStatus, 3, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sAdvisorId, "sAdvisorId");
            _ds.Display(this.iFollowStatus, "iFollowStatus");

        }

    }

    /// <summary>
    /// Response wrapping a single Advisor value under number 0. The value starts null.
    /// </summary>
    public sealed class FollowAdvisorRsp : ProtocolStruct
    {
        public FollowAdvisorRsp()
        {
        }

        private Advisor _stAdvisor;
        public Advisor stAdvisor
        {
            get { return _stAdvisor; }
            set { _stAdvisor = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.stAdvisor, 0);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stAdvisor = _is.Read<Advisor>(0, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<Advisor>(this.stAdvisor, "stAdvisor");

        }

    }

    /// <summary>
    /// Holds four double amounts and one int day count. All start at zero.
    /// </summary>
    public sealed class ForeignCapitalField : ProtocolStruct
    {
        public ForeignCapitalField()
        {
        }


        private double _dNetAmt;
        public double dNetAmt
        {
            get { return _dNetAmt; }
            set { _dNetAmt = value; }
        }

        private double _d5DaysNetAmt;
        public double d5DaysNetAmt
        {
            get { return _d5DaysNetAmt; }
            set { _d5DaysNetAmt = value; }
        }

        private double _d10DaysNetAmt;
        public double d10DaysNetAmt
        {
            get { return _d10DaysNetAmt; }
            set { _d10DaysNetAmt = value; }
        }

        private double _d20DaysNetAmt;
        public double d20DaysNetAmt
        {
            get { return _d20DaysNetAmt; }
            set { _d20DaysNetAmt = value; }
        }

        private int _iDaysOfAmtIncrease;
        public int iDaysOfAmtIncrease
        {
            get { return _iDaysOfAmtIncrease; }
            set { _iDaysOfAmtIncrease = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The four doubles go under 0 to 3.
            _os.Write(this.dNetAmt, 0);

            _os.Write(this.d5DaysNetAmt, 1);

            _os.Write(this.d10DaysNetAmt, 2);

            _os.Write(this.d20DaysNetAmt, 3);

            // Number 4 is not used by this type. The day count sits under 5 here and in ReadFrom,
            // so the two methods must keep that same number.
            _os.Write(this.iDaysOfAmtIncrease, 5);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.dNetAmt = _is.Read(this.dNetAmt, 0, false);

            this.d5DaysNetAmt = _is.Read(this.d5DaysNetAmt, 1, false);

            this.d10DaysNetAmt = _is.Read(this.d10DaysNetAmt, 2, false);

            this.d20DaysNetAmt = _is.Read(this.d20DaysNetAmt, 3, false);

            // Reads the day count under 5, matching WriteTo. Nothing is read under 4.
            this.iDaysOfAmtIncrease = _is.Read(this.iDaysOfAmtIncrease, 5, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.dNetAmt, "dNetAmt");
            _ds.Display(this.d5DaysNetAmt, "d5DaysNetAmt");
            _ds.Display(this.d10DaysNetAmt, "d10DaysNetAmt");
            _ds.Display(this.d20DaysNetAmt, "d20DaysNetAmt");
            _ds.Display(this.iDaysOfAmtIncrease, "iDaysOfAmtIncrease");

        }

    }

    //公式计算请求
    public sealed class FormulaCalcReq : ProtocolStruct
    {
        /// <summary>
        /// Request pairing a formula name and a map of named double parameters with a nested
        /// KLineReq. The map and the nested request start null.
        /// </summary>
        public FormulaCalcReq()
        {
        }

        private string _sFormulaName = string.Empty;
        public string sFormulaName
        {
            get { return _sFormulaName; }
            set { _sFormulaName = value; }
        }

        private Dictionary<string, double> _mParams;
        public Dictionary<string, double> mParams
        {
            get { return _mParams; }
            set { _mParams = value; }
        }

        private KLineReq _stKLineReq;
        public KLineReq stKLineReq
        {
            get { return _stKLineReq; }
            set { _stKLineReq = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Name, parameter map and nested request go under 0, 1 and 2, in the same order
            // ReadFrom uses.
            _os.Write(this.sFormulaName, 0);

            _os.Write(this.mParams, 1);

            _os.Write(this.stKLineReq, 2);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sFormulaName = _is.Read(this.sFormulaName, 0, false);

            this.mParams = _is.Read(this.mParams, 1, false);

            this.stKLineReq = _is.Read<KLineReq>(2, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sFormulaName, "sFormulaName");
            _ds.Display(this.mParams, "mParams");
            _ds.Display<KLineReq>(this.stKLineReq, "stKLineReq");

        }
    }

    //公式计算响应
    public sealed class FormulaCalcRsp : ProtocolStruct
    {
        /// <summary>
        /// Response whose only member maps each string key to a list of doubles. It starts null.
        /// </summary>
        public FormulaCalcRsp()
        {
        }

        private Dictionary<string, List<double>> _mvResult;
        public Dictionary<string, List<double>> mvResult
        {
            get { return _mvResult; }
            set { _mvResult = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.mvResult, 0);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested map-of-lists read is handed the current map under number 0, the same
            // number WriteTo uses.
            this.mvResult = _is.Read(this.mvResult, 0, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mvResult, "mvResult");

        }
    }

    /// <summary>
    /// Holds five int lists and a version number. The lists start null.
    /// </summary>
    public sealed class FromHeadGroupInfo : ProtocolStruct
    {
        public FromHeadGroupInfo()
        {
        }

        private List<int> _vDefaultGroup;
        public List<int> vDefaultGroup
        {
            get { return _vDefaultGroup; }
            set { _vDefaultGroup = value; }
        }

        private List<int> _vBaseGroup;
        public List<int> vBaseGroup
        {
            get { return _vBaseGroup; }
            set { _vBaseGroup = value; }
        }

        private List<int> _vCapitalGroup;
        public List<int> vCapitalGroup
        {
            get { return _vCapitalGroup; }
            set { _vCapitalGroup = value; }
        }

        private List<int> _vLimitUpGroup;
        public List<int> vLimitUpGroup
        {
            get { return _vLimitUpGroup; }
            set { _vLimitUpGroup = value; }
        }

        private List<int> _vQuoteGroup;
        public List<int> vQuoteGroup
        {
            get { return _vQuoteGroup; }
            set { _vQuoteGroup = value; }
        }

        /// <summary>
        /// Starts at -1 rather than 0, so a fresh instance differs from one whose version was set
        /// or read as 0.
        /// </summary>
        private int _iVersion = -1;
        public int iVersion
        {
            get { return _iVersion; }
            set { _iVersion = value; }
        }

        /// <summary>
        /// The five lists take numbers 0 to 4 in declaration order, and iVersion comes last under
        /// 5.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.vDefaultGroup, 0);

            _os.Write(this.vBaseGroup, 1);

            _os.Write(this.vCapitalGroup, 2);

            _os.Write(this.vLimitUpGroup, 3);

            _os.Write(this.vQuoteGroup, 4);

            _os.Write(this.iVersion, 5);

        }
        /// <summary>
        /// All five lists use the explicit int read. The version read is handed its current value,
        /// -1 on a fresh instance.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDefaultGroup = _is.Read<int>(this.vDefaultGroup, 0, false);

            this.vBaseGroup = _is.Read<int>(this.vBaseGroup, 1, false);

            this.vCapitalGroup = _is.Read<int>(this.vCapitalGroup, 2, false);

            this.vLimitUpGroup = _is.Read<int>(this.vLimitUpGroup, 3, false);

            this.vQuoteGroup = _is.Read<int>(this.vQuoteGroup, 4, false);

            this.iVersion = _is.Read(this.iVersion, 5, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this.vDefaultGroup, "vDefaultGroup");
            _ds.Display<int>(this.vBaseGroup, "vBaseGroup");
            _ds.Display<int>(this.vCapitalGroup, "vCapitalGroup");
            _ds.Display<int>(this.vLimitUpGroup, "vLimitUpGroup");
            _ds.Display<int>(this.vQuoteGroup, "vQuoteGroup");
            _ds.Display(this.iVersion, "iVersion");

        }
    }

    /// <summary>
    /// Its single member maps int keys to long values. It starts null.
    /// </summary>
    public sealed class FuncIntroPushRecord : ProtocolStruct
    {
        public FuncIntroPushRecord()
        {
        }

        private Dictionary<int, long> _mFuncIntroPushTime;
        public Dictionary<int, long> mFuncIntroPushTime
        {
            get { return _mFuncIntroPushTime; }
            set { _mFuncIntroPushTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The map is written under 0, the only number this type uses.
            _os.Write(this.mFuncIntroPushTime, 0);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mFuncIntroPushTime = _is.Read(this.mFuncIntroPushTime, 0, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mFuncIntroPushTime, "mFuncIntroPushTime");

        }

    }

    /// <summary>
    /// Request pairing user info with one code string. The code starts empty and the user info
    /// starts null.
    /// </summary>
    public sealed class FundBaseInfoReq : ProtocolStruct
    {
        public FundBaseInfoReq()
        {
        }


        private UserInfo _stUserInfo;
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        private string _sDtSecCode = string.Empty;
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // User info goes under 0 and the code under 1, matching ReadFrom.
            _os.Write(this.stUserInfo, 0);

            _os.Write(this.sDtSecCode, 1);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);

            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.sDtSecCode, "sDtSecCode");

        }

    }

    /// <summary>
    /// Response wrapping a single FundInfo under number 0. The value starts null.
    /// </summary>
    public sealed class FundBaseInfoRsp : ProtocolStruct
    {
        public FundBaseInfoRsp()
        {
        }

        private FundInfo _stFundInfo;
        public FundInfo stFundInfo
        {
            get { return _stFundInfo; }
            set { _stFundInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.stFundInfo, 0);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stFundInfo = _is.Read<FundInfo>(0, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<FundInfo>(this.stFundInfo, "stFundInfo");

        }

    }

    /// <summary>
    /// Holds an int type code, two int counts and four long totals. All start at zero.
    /// </summary>
    public sealed class FundFlow : ProtocolStruct
    {
        public FundFlow()
        {
        }


        /// <summary>
        /// Although the name starts with e, this is stored, written and read as a plain int.
        /// </summary>
        private int _eFundFlowType;
        public int eFundFlowType
        {
            get { return _eFundFlowType; }
            set { _eFundFlowType = value; }
        }

        private int _iNumOfBuy;
        public int iNumOfBuy
        {
            get { return _iNumOfBuy; }
            set { _iNumOfBuy = value; }
        }

        private int _iNumOfSell;
        public int iNumOfSell
        {
            get { return _iNumOfSell; }
            set { _iNumOfSell = value; }
        }

        private long _lVolOfBuy;
        public long lVolOfBuy
        {
            get { return _lVolOfBuy; }
            set { _lVolOfBuy = value; }
        }

        private long _lVolOfSell;
        public long lVolOfSell
        {
            get { return _lVolOfSell; }
            set { _lVolOfSell = value; }
        }

        private long _lAmtOfBuy;
        public long lAmtOfBuy
        {
            get { return _lAmtOfBuy; }
            set { _lAmtOfBuy = value; }
        }

        private long _lAmtOfSell;
        public long lAmtOfSell
        {
            get { return _lAmtOfSell; }
            set { _lAmtOfSell = value; }
        }

        /// <summary>
        /// Members go under 0 to 6 in declaration order. Counts travel as int, and volumes and
        /// amounts as long.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.eFundFlowType, 0);

            _os.Write(this.iNumOfBuy, 1);

            _os.Write(this.iNumOfSell, 2);

            _os.Write(this.lVolOfBuy, 3);

            _os.Write(this.lVolOfSell, 4);

            _os.Write(this.lAmtOfBuy, 5);

            _os.Write(this.lAmtOfSell, 6);
        }
        /// <summary>
        /// Each read is handed the current value. The numbers mirror WriteTo one for one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eFundFlowType = _is.Read(this.eFundFlowType, 0, false);

            this.iNumOfBuy = _is.Read(this.iNumOfBuy, 1, false);

            this.iNumOfSell = _is.Read(this.iNumOfSell, 2, false);

            this.lVolOfBuy = _is.Read(this.lVolOfBuy, 3, false);

            this.lVolOfSell = _is.Read(this.lVolOfSell, 4, false);

            this.lAmtOfBuy = _is.Read(this.lAmtOfBuy, 5, false);

            this.lAmtOfSell = _is.Read(this.lAmtOfSell, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.eFundFlowType, "eFundFlowType");
            _ds.Display(this.iNumOfBuy, "iNumOfBuy");
            _ds.Display(this.iNumOfSell, "iNumOfSell");
            _ds.Display(this.lVolOfBuy, "lVolOfBuy");
            _ds.Display(this.lVolOfSell, "lVolOfSell");
            _ds.Display(this.lAmtOfBuy, "lAmtOfBuy");
            _ds.Display(this.lAmtOfSell, "lAmtOfSell");

        }
    }

    /// <summary>
    /// The Serializable attribute is not what Clone relies on. Clone copies through XmlSerializer,
    /// which handles only public read/write fields and properties and needs the public
    /// parameterless constructor below.
    /// </summary>
    [Serializable]
    public class FunctionInfo : BaseIndexInfo
    {
        public FunctionInfo()
        {
        }

        /// <summary>
        /// 实现功能菜单的深拷贝
        /// </summary>
        public FunctionInfo Clone()
        {
            // Fallback result. If deserialization yields nothing castable to FunctionInfo, the
            // caller gets this fresh default instance instead of null.
            FunctionInfo cloneIndexParam = new FunctionInfo();
            System.IO.MemoryStream RamStream = new System.IO.MemoryStream();

            using (RamStream)
            {
                // A new serializer for FunctionInfo is built on every call. Its constructor or
                // Serialize throws InvalidOperationException if a member cannot be handled, and
                // the exception leaves Clone uncaught.
                System.Xml.Serialization.XmlSerializer Formatter = new System.Xml.Serialization.XmlSerializer(typeof(FunctionInfo));
                // Writes this object's XML into the memory stream, which leaves the stream
                // position at the end.
                Formatter.Serialize(RamStream, this);
                // Rewinds to the start. Without this, Deserialize would begin reading at the end
                // of the data and fail.
                RamStream.Seek(0, System.IO.SeekOrigin.Begin);
                // Builds a new object graph from the XML, so any nested serializable members come
                // back as new instances and are not shared with this one.
                Object cloneObject = Formatter.Deserialize(RamStream);
                // Closing here is harmless even though the using block disposes the same stream
                // again afterward.
                RamStream.Close();
                // The cast uses as, so an unexpected type gives null instead of throwing, and the
                // null check keeps the fallback instance.
                FunctionInfo newObject = cloneObject as FunctionInfo;
                if (newObject != null)
                {
                    cloneIndexParam = newObject;
                }
            }
            return cloneIndexParam;
        }

    }

    /// <summary>
    /// Root type for XML reading and writing of FunctionInfo lists. The root element is named
    /// FunctionInfos.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FunctionInfos")]
    public class FunctionInfoList
    {
        /// <summary>
        /// Starts null. Nothing here creates the list, so callers must assign one before adding
        /// items.
        /// </summary>
        List<FunctionInfo> _functionInfos;
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write each item as a FunctionInfo element
        /// directly under the root, with no extra wrapping element around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FunctionInfo")]
        public List<FunctionInfo> FunctionInfos
        {
            get { return _functionInfos; }
            set { _functionInfos = value; }
        }

    }

}
