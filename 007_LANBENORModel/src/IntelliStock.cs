/*
 * Declares ten sealed message types built on ProtocolStruct, each holding plain fields behind
 * get/set properties and overriding WriteTo, ReadFrom and Display. WriteTo wraps the given encode
 * stream in a new ProtocolEncodeStream and writes every field under a fixed number. ReadFrom takes
 * each field back from a ProtocolDecodeStream under that same number, and Display passes each
 * field to a ProtocolDisplayer. Some types nest others: the list responses hold IntelliPickStock
 * or IntelliPickStockEx items, and the two detail responses each wrap one IntelliPickStockEx or
 * IntelliPickStockV2. No state is shared between instances or types; what ties the three methods
 * together is that each field keeps one number in all of them.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    //IntelliPickStock
    public sealed class IntelliPickStock : ProtocolStruct
    {
        /// <summary>
        /// String fields start as string.Empty, but the two list fields below start null, so an
        /// instance created with new and never read carries null lists until a caller assigns them.
        /// </summary>
        private string _sId = string.Empty;

        private string _sTitle = string.Empty;

        /// <summary>
        /// Held as a plain int, with no enum type or range check applied in this class, so any int
        /// a caller sets is what WriteTo is given.
        /// </summary>
        private int _eBackgroundType;

        /// <summary>
        /// Lists of TagInfo and IntelliStock are each written as one whole field, under numbers 3
        /// and 4; how their elements are laid out comes from those types, not from this class.
        /// </summary>
        private List<TagInfo> _vtTagInfo;

        private List<IntelliStock> _vtIntelliStock;

        private string _sUrl = string.Empty;

        private string _sDate = string.Empty;

        private string _sDescription = string.Empty;



        #region begin properties
        /// <summary>
        /// Every property in this file is a bare pass-through to its backing field with no
        /// validation, so a null string or list assigned here is exactly what WriteTo and Display
        /// receive.
        /// </summary>
        public string sId
        {
            get { return _sId; }
            set { _sId = value; }
        }

        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        public int eBackgroundType
        {
            get { return _eBackgroundType; }
            set { _eBackgroundType = value; }
        }

        public List<TagInfo> vtTagInfo
        {
            get { return _vtTagInfo; }
            set { _vtTagInfo = value; }
        }

        public List<IntelliStock> vtIntelliStock
        {
            get { return _vtIntelliStock; }
            set { _vtIntelliStock = value; }
        }

        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        public string sDate
        {
            get { return _sDate; }
            set { _sDate = value; }
        }

        public string sDescription
        {
            get { return _sDescription; }
            set { _sDescription = value; }
        }




        #endregion

        #region begin serialize


        /// <summary>
        /// Writes the eight fields in declaration order under numbers 0 through 7, into a
        /// ProtocolEncodeStream constructed around es rather than into es itself; a field added
        /// here would take number 8 in this method and in ReadFrom alike.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(sId, 0);
            os.Write(sTitle, 1);
            os.Write(eBackgroundType, 2);
            os.Write(vtTagInfo, 3);
            os.Write(vtIntelliStock, 4);
            os.Write(sUrl, 5);
            os.Write(sDate, 6);
            os.Write(sDescription, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read call is given the property's current value, its number and false, and its
            // result replaces the property; the numbers match WriteTo one for one and must stay
            // equal for the same property.
            sId = _is.Read(sId, 0, false);
            sTitle = _is.Read(sTitle, 1, false);
            eBackgroundType = _is.Read(eBackgroundType, 2, false);
            vtTagInfo = _is.Read(vtTagInfo, 3, false);
            vtIntelliStock = _is.Read(vtIntelliStock, 4, false);
            sUrl = _is.Read(sUrl, 5, false);
            sDate = _is.Read(sDate, 6, false);
            sDescription = _is.Read(sDescription, 7, false);
        }

        /// <summary>
        /// Passes every field, in number order, to a displayer built from the caller's
        /// StringBuilder and nesting level, each paired with an l.ej result; across this file,
        /// same-named fields always use the same l.ej argument.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(sId, l.ej(1628061751));
            os.Display(sTitle, l.ej(1628061802));
            os.Display(eBackgroundType, l.ej(1628102055));
            os.Display(vtTagInfo, l.ej(1628052936));
            os.Display(vtIntelliStock, l.ej(1628102033));
            os.Display(sUrl, l.ej(1628061789));
            os.Display(sDate, l.ej(1628062214));
            os.Display(sDescription, l.ej(1628069423));
        }

        #endregion
    };

    //IntelliPickStockDetail
    public sealed class IntelliPickStockDetailReq : ProtocolStruct
    {
        /// <summary>
        /// Starts null; ReadFrom fills it through the generic Read&lt;UserInfo&gt; overload, which
        /// is not given the current value, unlike the string field beside it.
        /// </summary>
        private UserInfo _stUserInfo = null;

        private string _sId = string.Empty;

        #region begin properties
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public string sId
        {
            get { return _sId; }
            set { _sId = value; }
        }

        #endregion

        #region begin serialize


        /// <summary>
        /// Writes the user info under number 0 and the id under number 1, passing stUserInfo as it
        /// stands, including the null it starts with.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(stUserInfo, 0);
            os.Write(sId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Nested struct fields are read with only a type argument, so whatever object
            // stUserInfo held before is not passed to the stream and is simply replaced by the
            // result.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sId = _is.Read(sId, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            // Same l.ej argument for stUserInfo as in the other two request types, and the same
            // one for sId as in every type here that has an sId.
            os.Display(stUserInfo, l.ej(1628065617));
            os.Display(sId, l.ej(1628061751));
        }

        #endregion
    };

    //IntelliPickStockDetail Rsp
    public sealed class IntelliPickStockDetailRsp : ProtocolStruct
    {
        /// <summary>
        /// The whole response is this single nested IntelliPickStockEx, null until assigned or
        /// read, carried under number 0.
        /// </summary>
        private IntelliPickStockEx _stIntelliPickStockEx = null;

        #region begin properties

        public IntelliPickStockEx stIntelliPickStockEx
        {
            get { return _stIntelliPickStockEx; }
            set { _stIntelliPickStockEx = value; }
        }

        #endregion

        #region begin serialize

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(stIntelliPickStockEx, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read through the generic overload, the same pattern used for UserInfo fields, with
            // no existing instance passed in.
            stIntelliPickStockEx = _is.Read<IntelliPickStockEx>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(stIntelliPickStockEx, l.ej(1628101756));
        }

        #endregion
    };

    //IntelliPickStockDetailV2 Rsp
    public sealed class IntelliPickStockDetailV2Rsp : ProtocolStruct
    {
        /// <summary>
        /// Wraps an IntelliPickStockV2 under number 0; its field numbering differs from
        /// IntelliPickStockEx, for example sDescription is number 3 in V2 but 7 in Ex, so the two
        /// detail responses carry differently laid out payloads.
        /// </summary>
        private IntelliPickStockV2 _stIntelliPickStockV2 = null;

        #region begin properties

        public IntelliPickStockV2 stIntelliPickStockV2
        {
            get { return _stIntelliPickStockV2; }
            set { _stIntelliPickStockV2 = value; }
        }

        #endregion

        #region begin serialize

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(stIntelliPickStockV2, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stIntelliPickStockV2 = _is.Read<IntelliPickStockV2>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(stIntelliPickStockV2, l.ej(1628101729));
        }

        #endregion
    };


    //IntelliPickStockEx
    public sealed class IntelliPickStockEx : ProtocolStruct
    {
        /// <summary>
        /// Numbers 0 to 7 repeat IntelliPickStock's fields with the same types, order and numbers,
        /// and the fields from number 8 onward extend that layout up to 26.
        /// </summary>
        private string _sId = string.Empty;

        private string _sTitle = string.Empty;

        private int _eBackgroundType;

        private List<TagInfo> _vtTagInfo;

        private List<IntelliStock> _vtIntelliStock;

        private string _sUrl = string.Empty;

        private string _sDate = string.Empty;

        private string _sDescription = string.Empty;

        /// <summary>
        /// Holding period as an int at number 8, followed by two floats at 9 and 10; mixed int and
        /// float fields alternate through this class, so each Write and Read call picks its
        /// overload from the property's type.
        /// </summary>
        private int _iHoldingPeriod;

        private float _fAvgIncrease;

        private float _fMorrowAvgIncrease;

        private string _sSource = string.Empty;

        /// <summary>
        /// List of IncomeResult items written as one field under number 12, null by default like
        /// the other lists in this class.
        /// </summary>
        private List<IncomeResult> _vIncomeResult;

        private float _fSuccPrecent;

        private float _fAnnualizedReturn;

        private string _sUpBanner = string.Empty;

        private string _sDownBanner = string.Empty;

        private float _fWeekIncrease;

        private float _fTodayIncrease;

        private float _fMaxSuccPercent;

        /// <summary>
        /// One of only three int fields in this class, alongside eBackgroundType and
        /// iSubscriptionsCount, placed at number 20 between float fields.
        /// </summary>
        private int _iMaxSuccHoldingPeriod;

        private float _fWeekIncreaseEx;

        /// <summary>
        /// The only field here with a non-default start value: a new instance reports bNew as true
        /// until a setter or ReadFrom replaces it.
        /// </summary>
        private bool _bNew = true;

        private float _fMaxRetAvgIncrease;

        private string _sMaxRetUpBanner = string.Empty;

        /// <summary>
        /// The subscriber count is carried twice, as an int under number 25 and as a string under
        /// number 26; nothing in this class keeps the two in step, so callers that change one set
        /// the other themselves if they need them to agree.
        /// </summary>
        private int _iSubscriptionsCount;

        private string _sSubscriptionsCount = string.Empty;

        #region begin properties
        public string sId
        {
            get { return _sId; }
            set { _sId = value; }
        }

        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        public int eBackgroundType
        {
            get { return _eBackgroundType; }
            set { _eBackgroundType = value; }
        }

        public List<TagInfo> vtTagInfo
        {
            get { return _vtTagInfo; }
            set { _vtTagInfo = value; }
        }

        public List<IntelliStock> vtIntelliStock
        {
            get { return _vtIntelliStock; }
            set { _vtIntelliStock = value; }
        }

        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        public string sDate
        {
            get { return _sDate; }
            set { _sDate = value; }
        }

        public string sDescription
        {
            get { return _sDescription; }
            set { _sDescription = value; }
        }

        public int iHoldingPeriod
        {
            get { return _iHoldingPeriod; }
            set { _iHoldingPeriod = value; }
        }

        public float fAvgIncrease
        {
            get { return _fAvgIncrease; }
            set { _fAvgIncrease = value; }
        }

        public float fMorrowAvgIncrease
        {
            get { return _fMorrowAvgIncrease; }
            set { _fMorrowAvgIncrease = value; }
        }

        public string sSource
        {
            get { return _sSource; }
            set { _sSource = value; }
        }

        public List<IncomeResult> vIncomeResult
        {
            get { return _vIncomeResult; }
            set { _vIncomeResult = value; }
        }

        public float fSuccPrecent
        {
            get { return _fSuccPrecent; }
            set { _fSuccPrecent = value; }
        }

        public float fAnnualizedReturn
        {
            get { return _fAnnualizedReturn; }
            set { _fAnnualizedReturn = value; }
        }

        public string sUpBanner
        {
            get { return _sUpBanner; }
            set { _sUpBanner = value; }
        }

        public string sDownBanner
        {
            get { return _sDownBanner; }
            set { _sDownBanner = value; }
        }

        public float fWeekIncrease
        {
            get { return _fWeekIncrease; }
            set { _fWeekIncrease = value; }
        }

        public float fTodayIncrease
        {
            get { return _fTodayIncrease; }
            set { _fTodayIncrease = value; }
        }

        public float fMaxSuccPercent
        {
            get { return _fMaxSuccPercent; }
            set { _fMaxSuccPercent = value; }
        }

        public int iMaxSuccHoldingPeriod
        {
            get { return _iMaxSuccHoldingPeriod; }
            set { _iMaxSuccHoldingPeriod = value; }
        }

        public float fWeekIncreaseEx
        {
            get { return _fWeekIncreaseEx; }
            set { _fWeekIncreaseEx = value; }
        }

        public bool bNew
        {
            get { return _bNew; }
            set { _bNew = value; }
        }

        public float fMaxRetAvgIncrease
        {
            get { return _fMaxRetAvgIncrease; }
            set { _fMaxRetAvgIncrease = value; }
        }

        public string sMaxRetUpBanner
        {
            get { return _sMaxRetUpBanner; }
            set { _sMaxRetUpBanner = value; }
        }

        public int iSubscriptionsCount
        {
            get { return _iSubscriptionsCount; }
            set { _iSubscriptionsCount = value; }
        }

        public string sSubscriptionsCount
        {
            get { return _sSubscriptionsCount; }
            set { _sSubscriptionsCount = value; }
        }


        #endregion


        #region begin serialize


        /// <summary>
        /// Writes all 27 fields, numbers 0 through 26, in declaration order; the first eight calls
        /// are the same as in IntelliPickStock.WriteTo, so that type's numbering is a prefix of
        /// this one.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(sId, 0);
            os.Write(sTitle, 1);
            os.Write(eBackgroundType, 2);
            os.Write(vtTagInfo, 3);
            os.Write(vtIntelliStock, 4);
            os.Write(sUrl, 5);
            os.Write(sDate, 6);
            os.Write(sDescription, 7);
            os.Write(iHoldingPeriod, 8);
            os.Write(fAvgIncrease, 9);
            os.Write(fMorrowAvgIncrease, 10);
            os.Write(sSource, 11);
            os.Write(vIncomeResult, 12);
            os.Write(fSuccPrecent, 13);
            os.Write(fAnnualizedReturn, 14);
            os.Write(sUpBanner, 15);
            os.Write(sDownBanner, 16);
            os.Write(fWeekIncrease, 17);
            os.Write(fTodayIncrease, 18);
            os.Write(fMaxSuccPercent, 19);
            os.Write(iMaxSuccHoldingPeriod, 20);
            os.Write(fWeekIncreaseEx, 21);
            os.Write(bNew, 22);
            os.Write(fMaxRetAvgIncrease, 23);
            os.Write(sMaxRetUpBanner, 24);
            os.Write(iSubscriptionsCount, 25);
            os.Write(sSubscriptionsCount, 26);
        }

        /// <summary>
        /// Reads numbers 0 to 26 back into the properties in the same order as WriteTo; each number
        /// here must stay equal to the one WriteTo uses for the same property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sId = _is.Read(sId, 0, false);
            sTitle = _is.Read(sTitle, 1, false);
            eBackgroundType = _is.Read(eBackgroundType, 2, false);
            vtTagInfo = _is.Read(vtTagInfo, 3, false);
            vtIntelliStock = _is.Read(vtIntelliStock, 4, false);
            sUrl = _is.Read(sUrl, 5, false);
            sDate = _is.Read(sDate, 6, false);
            sDescription = _is.Read(sDescription, 7, false);
            iHoldingPeriod = _is.Read(iHoldingPeriod, 8, false);
            fAvgIncrease = _is.Read(fAvgIncrease, 9, false);
            fMorrowAvgIncrease = _is.Read(fMorrowAvgIncrease, 10, false);
            sSource = _is.Read(sSource, 11, false);
            vIncomeResult = _is.Read(vIncomeResult, 12, false);
            fSuccPrecent = _is.Read(fSuccPrecent, 13, false);
            fAnnualizedReturn = _is.Read(fAnnualizedReturn, 14, false);
            sUpBanner = _is.Read(sUpBanner, 15, false);
            sDownBanner = _is.Read(sDownBanner, 16, false);
            fWeekIncrease = _is.Read(fWeekIncrease, 17, false);
            fTodayIncrease = _is.Read(fTodayIncrease, 18, false);
            fMaxSuccPercent = _is.Read(fMaxSuccPercent, 19, false);
            iMaxSuccHoldingPeriod = _is.Read(iMaxSuccHoldingPeriod, 20, false);
            fWeekIncreaseEx = _is.Read(fWeekIncreaseEx, 21, false);
            bNew = _is.Read(bNew, 22, false);
            fMaxRetAvgIncrease = _is.Read(fMaxRetAvgIncrease, 23, false);

            // The last three reads, numbers 24 to 26, follow directly after 23, so the numbering
            // has no gaps from 0 to 26.
            sMaxRetUpBanner = _is.Read(sMaxRetUpBanner, 24, false);
            iSubscriptionsCount = _is.Read(iSubscriptionsCount, 25, false);
            sSubscriptionsCount = _is.Read(sSubscriptionsCount, 26, false);
        }

        /// <summary>
        /// Displays all 27 fields in number order; the first eight use the same l.ej arguments as
        /// IntelliPickStock.Display, and sSource and the subscriber counts share theirs with
        /// IntelliPickStockV2.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(sId, l.ej(1628061751));
            os.Display(sTitle, l.ej(1628061802));
            os.Display(eBackgroundType, l.ej(1628102055));
            os.Display(vtTagInfo, l.ej(1628052936));
            os.Display(vtIntelliStock, l.ej(1628102033));
            os.Display(sUrl, l.ej(1628061789));
            os.Display(sDate, l.ej(1628062214));
            os.Display(sDescription, l.ej(1628069423));
            os.Display(iHoldingPeriod, l.ej(1628101702));
            os.Display(fAvgIncrease, l.ej(1628094465));
            os.Display(fMorrowAvgIncrease, l.ej(1628101681));
            os.Display(sSource, l.ej(1628063852));
            os.Display(vIncomeResult, l.ej(1628101656));
            os.Display(fSuccPrecent, l.ej(1628101636));
            os.Display(fAnnualizedReturn, l.ej(1628101873));
            os.Display(sUpBanner, l.ej(1628101849));
            os.Display(sDownBanner, l.ej(1628101833));
            os.Display(fWeekIncrease, l.ej(1628101815));
            os.Display(fTodayIncrease, l.ej(1628101795));
            os.Display(fMaxSuccPercent, l.ej(1628101774));
            os.Display(iMaxSuccHoldingPeriod, l.ej(1628102520));
            os.Display(fWeekIncreaseEx, l.ej(1628102492));
            os.Display(bNew, l.ej(1628051796));
            os.Display(fMaxRetAvgIncrease, l.ej(1628102470));
            os.Display(sMaxRetUpBanner, l.ej(1628102445));
            os.Display(iSubscriptionsCount, l.ej(1628102423));
            os.Display(sSubscriptionsCount, l.ej(1628102653));
        }

        #endregion
    };

    //IntelliPickStockReq
    public sealed class IntelliPickStockReq : ProtocolStruct
    {
        /// <summary>
        /// Like the detail request it starts with a null UserInfo, but in place of one sId it
        /// carries two string ids, sStartId and sEndId, both starting empty.
        /// </summary>
        private UserInfo _stUserInfo = null;

        private string _sStartId = string.Empty;

        private string _sEndId = string.Empty;

        #region begin properties
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public string sStartId
        {
            get { return _sStartId; }
            set { _sStartId = value; }
        }

        public string sEndId
        {
            get { return _sEndId; }
            set { _sEndId = value; }
        }

        #endregion

        #region begin serialize


        /// <summary>
        /// Numbers are user info 0, start id 1, end id 2, and ReadFrom and Display walk the fields
        /// in that same order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(stUserInfo, 0);
            os.Write(sStartId, 1);
            os.Write(sEndId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sStartId = _is.Read(sStartId, 1, false);
            sEndId = _is.Read(sEndId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(stUserInfo, l.ej(1628065617));
            os.Display(sStartId, l.ej(1628062303));
            os.Display(sEndId, l.ej(1628062288));
        }
        #endregion
    };

    //IntelliPickStockRsp
    public sealed class IntelliPickStockRsp : ProtocolStruct
    {
        /// <summary>
        /// The whole response is one list of IntelliPickStock under number 0, null until assigned
        /// or read.
        /// </summary>
        private List<IntelliPickStock> _vtIntelliPickStock;

        #region begin properties

        public List<IntelliPickStock> vtIntelliPickStock
        {
            get { return _vtIntelliPickStock; }
            set { _vtIntelliPickStock = value; }
        }

        #endregion

        #region begin serialize

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(vtIntelliPickStock, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Lists go through the value-passing overload with the current list handed in, not the
            // generic overload this file uses for single nested structs.
            vtIntelliPickStock = _is.Read(vtIntelliPickStock, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(vtIntelliPickStock, l.ej(1628102627));
        }

        #endregion
    };

    //IntelliPickStockRspEx
    public sealed class IntelliPickStockRspEx : ProtocolStruct
    {
        /// <summary>
        /// Same layout as IntelliPickStockRsp, with the list also at number 0, but its items are
        /// IntelliPickStockEx, whose 27 fields extend IntelliPickStock's eight.
        /// </summary>
        private List<IntelliPickStockEx> _vtIntelliPickStockEx;

        #region begin properties

        public List<IntelliPickStockEx> vtIntelliPickStockEx
        {
            get { return _vtIntelliPickStockEx; }
            set { _vtIntelliPickStockEx = value; }
        }

        #endregion

        #region begin serialize

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(vtIntelliPickStockEx, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtIntelliPickStockEx = _is.Read(vtIntelliPickStockEx, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(vtIntelliPickStockEx, l.ej(1628102602));
        }

        #endregion
    };

    //IntelliPickStockV2
    public sealed class IntelliPickStockV2 : ProtocolStruct
    {
        /// <summary>
        /// Keeps sId, sTitle, vtTagInfo, sDescription, sSource, sDate and vtIntelliStock from
        /// IntelliPickStockEx but numbers them 0, 1, 2, 3, 4, 8 and 9, and has no eBackgroundType
        /// or sUrl.
        /// </summary>
        private string _sId = string.Empty;

        private string _sTitle = string.Empty;

        private List<TagInfo> _vtTagInfo;

        private string _sDescription = string.Empty;

        private string _sSource = string.Empty;

        /// <summary>
        /// Three float lists at numbers 5 to 7 where IntelliPickStockEx holds single float values;
        /// this class enforces no length relation among the three lists.
        /// </summary>
        private List<float> _vtAvgIncrease;

        private List<float> _vtSuccPercent;

        private List<float> _vtYearEarning;

        private string _sDate = string.Empty;

        private List<IntelliStock> _vtIntelliStock;

        /// <summary>
        /// List of IntelliBroker under number 10, the only field in this file with that element
        /// type.
        /// </summary>
        private List<IntelliBroker> _vBrokerList;

        /// <summary>
        /// Int and string forms of the subscriber count again, here at numbers 11 and 12, with no
        /// code tying their values together.
        /// </summary>
        private int _iSubscriptionsCount;

        private string _sSubscriptionsCount = string.Empty;

        #region begin properties
        public string sId
        {
            get { return _sId; }
            set { _sId = value; }
        }

        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        public List<TagInfo> vtTagInfo
        {
            get { return _vtTagInfo; }
            set { _vtTagInfo = value; }
        }

        public string sDescription
        {
            get { return _sDescription; }
            set { _sDescription = value; }
        }

        public string sSource
        {
            get { return _sSource; }
            set { _sSource = value; }
        }

        public List<float> vtAvgIncrease
        {
            get { return _vtAvgIncrease; }
            set { _vtAvgIncrease = value; }
        }

        public List<float> vtSuccPercent
        {
            get { return _vtSuccPercent; }
            set { _vtSuccPercent = value; }
        }

        public List<float> vtYearEarning
        {
            get { return _vtYearEarning; }
            set { _vtYearEarning = value; }
        }

        public string sDate
        {
            get { return _sDate; }
            set { _sDate = value; }
        }

        public List<IntelliStock> vtIntelliStock
        {
            get { return _vtIntelliStock; }
            set { _vtIntelliStock = value; }
        }

        public List<IntelliBroker> vBrokerList
        {
            get { return _vBrokerList; }
            set { _vBrokerList = value; }
        }

        public int iSubscriptionsCount
        {
            get { return _iSubscriptionsCount; }
            set { _iSubscriptionsCount = value; }
        }

        public string sSubscriptionsCount
        {
            get { return _sSubscriptionsCount; }
            set { _sSubscriptionsCount = value; }
        }


        #endregion

        #region begin serialize


        /// <summary>
        /// Writes 13 fields, numbers 0 to 12, in declaration order; the numbers are contiguous, so
        /// a new field would take 13 here and in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(sId, 0);
            os.Write(sTitle, 1);
            os.Write(vtTagInfo, 2);
            os.Write(sDescription, 3);
            os.Write(sSource, 4);
            os.Write(vtAvgIncrease, 5);
            os.Write(vtSuccPercent, 6);
            os.Write(vtYearEarning, 7);
            os.Write(sDate, 8);
            os.Write(vtIntelliStock, 9);
            os.Write(vBrokerList, 10);
            os.Write(iSubscriptionsCount, 11);
            os.Write(sSubscriptionsCount, 12);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Mirrors WriteTo number for number; every field here, lists included, goes through
            // the value-passing overload because this type has no nested single-struct field.
            sId = _is.Read(sId, 0, false);
            sTitle = _is.Read(sTitle, 1, false);
            vtTagInfo = _is.Read(vtTagInfo, 2, false);
            sDescription = _is.Read(sDescription, 3, false);
            sSource = _is.Read(sSource, 4, false);
            vtAvgIncrease = _is.Read(vtAvgIncrease, 5, false);
            vtSuccPercent = _is.Read(vtSuccPercent, 6, false);
            vtYearEarning = _is.Read(vtYearEarning, 7, false);
            sDate = _is.Read(sDate, 8, false);
            vtIntelliStock = _is.Read(vtIntelliStock, 9, false);
            vBrokerList = _is.Read(vBrokerList, 10, false);

            iSubscriptionsCount = _is.Read(iSubscriptionsCount, 11, false);
            sSubscriptionsCount = _is.Read(sSubscriptionsCount, 12, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);

            // Uses the same l.ej arguments as IntelliPickStockEx for the fields both types have,
            // and arguments of its own for the three float lists and the broker list.
            os.Display(sId, l.ej(1628061751));
            os.Display(sTitle, l.ej(1628061802));
            os.Display(vtTagInfo, l.ej(1628052936));
            os.Display(sDescription, l.ej(1628069423));
            os.Display(sSource, l.ej(1628063852));
            os.Display(vtAvgIncrease, l.ej(1628102575));
            os.Display(vtSuccPercent, l.ej(1628102555));
            os.Display(vtYearEarning, l.ej(1628102535));
            os.Display(sDate, l.ej(1628062214));
            os.Display(vtIntelliStock, l.ej(1628102033));
            os.Display(vBrokerList, l.ej(1628102259));
            os.Display(iSubscriptionsCount, l.ej(1628102423));
            os.Display(sSubscriptionsCount, l.ej(1628102653));

        }

        #endregion
    };

    //IntelliReq
    public sealed class IntelliReq : ProtocolStruct
    {
        /// <summary>
        /// UserInfo and the byte array start null, the strings start empty and the dictionary is
        /// left unset, so only the strings and iBid have usable values on a new instance.
        /// </summary>
        private UserInfo _stUserInfo = null;

        private int _iBid;

        /// <summary>
        /// Raw bytes written as one field under number 2 and read back with the current array
        /// handed in; this class applies no length limit.
        /// </summary>
        private byte[] _vData = null;

        private string _sBeforeMultiCond = string.Empty;

        private string _sAppId = string.Empty;

        /// <summary>
        /// Map from int keys to string values, written as one field under number 5; as a Dictionary
        /// it holds each key at most once, so setting a key again overwrites its earlier value.
        /// </summary>
        private Dictionary<int, string> _mpParam;

        private string _sSystemType = string.Empty;

        #region begin properties
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public int iBid
        {
            get { return _iBid; }
            set { _iBid = value; }
        }

        public byte[] vData
        {
            get { return _vData; }
            set { _vData = value; }
        }

        public string sBeforeMultiCond
        {
            get { return _sBeforeMultiCond; }
            set { _sBeforeMultiCond = value; }
        }

        public string sAppId
        {
            get { return _sAppId; }
            set { _sAppId = value; }
        }

        public Dictionary<int, string> mpParam
        {
            get { return _mpParam; }
            set { _mpParam = value; }
        }

        public string sSystemType
        {
            get { return _sSystemType; }
            set { _sSystemType = value; }
        }


        #endregion

        #region begin serialize


        /// <summary>
        /// Writes seven fields, numbers 0 to 6, in declaration order, beginning with the nested
        /// user info struct.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);

            os.Write(stUserInfo, 0);
            os.Write(iBid, 1);
            os.Write(vData, 2);
            os.Write(sBeforeMultiCond, 3);
            os.Write(sAppId, 4);
            os.Write(mpParam, 5);
            os.Write(sSystemType, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Only the UserInfo field uses the generic overload; the int, byte array, strings and
            // dictionary each pass their current value in alongside the number.
            stUserInfo = _is.Read<UserInfo>(0, false);
            iBid = _is.Read(iBid, 1, false);
            vData = _is.Read(vData, 2, false);
            sBeforeMultiCond = _is.Read(sBeforeMultiCond, 3, false);
            sAppId = _is.Read(sAppId, 4, false);
            mpParam = _is.Read(mpParam, 5, false);
            sSystemType = _is.Read(sSystemType, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Displays the seven fields in number order, with the same l.ej argument for
            // stUserInfo as the other two types that carry one.
            var os = new ProtocolDisplayer(_os, _level);

            os.Display(stUserInfo, l.ej(1628065617));
            os.Display(iBid, l.ej(1628102241));
            os.Display(vData, l.ej(1628052558));
            os.Display(sBeforeMultiCond, l.ej(1628102230));
            os.Display(sAppId, l.ej(1628065600));
            os.Display(mpParam, l.ej(1628102207));
            os.Display(sSystemType, l.ej(1628102193));
        }

        #endregion
    };
};
