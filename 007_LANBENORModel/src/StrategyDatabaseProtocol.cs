/*
 * Defines message bodies for strategy holdings, each encoded and decoded through the tagged
 * protocol stream types. Every class derives from ProtocolStruct and fills in three steps. WriteTo
 * wraps the given stream in a new ProtocolEncodeStream and writes each property under a fixed
 * integer tag. ReadFrom takes each property back out of a ProtocolDecodeStream by the same tag.
 * Display hands each value and its name to a ProtocolDisplayer at the given indent level. The
 * list-carrying classes nest StraStockData, FieldAttr and StrateyCapitalHoldVal lists, so decoding
 * them also runs those types' own ReadFrom.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{

    /// <summary>
    /// 评测盘策略详细持仓信息请求
    /// </summary>
    public sealed class StraPCDetailReq : ProtocolStruct
    {
        /// <summary>
        /// Both integers start at zero until the caller sets them or ReadFrom fills them.
        /// </summary>
        public StraPCDetailReq() { }
        public int iType { get; set; }
        public int iDate { get; set; }

        /// <summary>
        /// Writes iType under tag 0 and iDate under tag 1. ReadFrom uses the same numbers, so
        /// renumbering only one of the two methods would put decoded values into the wrong property
        /// or leave them at zero.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.iType, 0);
            os.Write(this.iDate, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the current property value and the tag, and its result replaces
            // the property.
            this.iType = _is.Read(this.iType, 0, false);
            this.iDate = _is.Read(this.iDate, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iType, "iType");
            _ds.Display(this.iDate, "iDate");
        }
    }

    /// <summary>
    /// 评测盘策略详细持仓信息回包
    /// </summary>
    public sealed class StraPCDetailRsp : ProtocolStruct
    {
        public StraPCDetailRsp() { }

        /// <summary>
        /// None of the three lists has an initializer, so each stays null until it is assigned or
        /// decoded; code that walks them has to allow for null.
        /// </summary>
        public List<StraStockData> vtStraData { get; set; }

        public List<FieldAttr> vtFieldAttr { get; set; }

        public List<int> vDate { get; set; }

        /// <summary>
        /// Tags here start at 1, not 0, so nothing is written under tag 0, and a peer reading this
        /// body has to expect the lists at tags 1, 2 and 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vtStraData, 1);
            os.Write(this.vtFieldAttr, 2);
            os.Write(this.vDate, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtStraData = _is.Read(this.vtStraData, 1, false);
            this.vtFieldAttr = _is.Read(this.vtFieldAttr, 2, false);
            this.vDate = _is.Read(this.vDate, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtStraData, "vtStraData");
            _ds.Display(this.vtFieldAttr, "vtFieldAttr");
            _ds.Display(this.vDate, "vDate");
        }
    }

    /// <summary>
    /// 策略股票列表基础 
    /// </summary>
    public sealed class StraStockData : ProtocolStruct
    {
        public StraStockData() { }
        /// <summary>
        /// sCode starts as an empty string, while vtData starts null.
        /// </summary>
        public string sCode { get; set; } = string.Empty;

        public List<StrategyFieldValue> vtData { get; set; }

        /// <summary>
        /// Uses tags 1 and 2, skipping 0. A list of these records is what StraPCDetailRsp carries
        /// under its own tag 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sCode,1);
            os.Write(this.vtData,2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sCode = _is.Read(this.sCode,1,false);
            this.vtData = _is.Read(this.vtData, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sCode, "sCode");
            _ds.Display(this.vtData,"vtData");
        }
    }

    /// <summary>
    /// 策略股票对象
    /// </summary>
    public sealed class StrategyCapitalHoldReq : ProtocolStruct
    {
        public StrategyCapitalHoldReq() { }

        /// <summary>
        /// The two strings default to empty and the two integers to zero, so an unset request still
        /// writes all four tags.
        /// </summary>
        public string sAccountId { get; set; } = string.Empty;

        public string sStockCode { get; set; } = string.Empty;

        public int iWantNum { get; set; }

        public int iOffsetNum { get; set; }

        /// <summary>
        /// Tags 0 to 3 follow declaration order: account id, stock code, iWantNum, then iOffsetNum.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sAccountId, 0);
            os.Write(this.sStockCode, 1);
            os.Write(this.iWantNum, 2);
            os.Write(this.iOffsetNum, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sAccountId = _is.Read(this.sAccountId, 0, false);
            this.sStockCode = _is.Read(this.sStockCode, 1, false);
            this.iWantNum = _is.Read(this.iWantNum, 2, false);
            this.iOffsetNum = _is.Read(this.iOffsetNum, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sAccountId, "sAccountId");
            _ds.Display(this.sStockCode, "sStockCode");
            _ds.Display(this.iWantNum, "iWantNum");
            _ds.Display(this.iOffsetNum, "iOffsetNum");
        }
    }

    /// <summary>
    /// 策略股票持仓回包
    /// </summary>
    public sealed class StrategyCapitalHoldRsp : ProtocolStruct
    {
        public StrategyCapitalHoldRsp() { }

        public string sAccountId { get; set; } = string.Empty;

        public string sStockCode { get; set; } = string.Empty;

        /// <summary>
        /// Uses the same StrateyCapitalHoldVal list type as StrategyCapitalHoldSeq, but it sits at
        /// tag 2 here, not tag 1. This list has no initializer, so it is null unless set.
        /// </summary>
        public List<StrateyCapitalHoldVal> vCapitalVal { get; set; }

        public int iRetCode { get; set; }

        public string sRetMsg { get; set; } = string.Empty;

        /// <summary>
        /// The holding history as one text of ';'-separated records, at tag 5.
        /// </summary>
        public string sRepInfo { get; set; } = string.Empty;

        /// <summary>
        /// Writes six fields at tags 0 to 5. The four strings default to empty, but vCapitalVal is
        /// handed to Write as null unless it was assigned first.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sAccountId, 0);
            os.Write(this.sStockCode, 1);
            os.Write(this.vCapitalVal, 2);
            os.Write(this.iRetCode, 3);
            // The return message takes tag 4, after the return code at 3.
            os.Write(this.sRetMsg,4);
            os.Write(this.sRepInfo, 5);
        }

        /// <summary>
        /// Reads back in the same tag order that WriteTo uses, so the return code and the message
        /// come from tags 3 and 4.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sAccountId = _is.Read(this.sAccountId, 0, false);
            this.sStockCode = _is.Read(this.sStockCode, 1, false);
            this.vCapitalVal = _is.Read(this.vCapitalVal, 2, false);
            this.iRetCode = _is.Read(this.iRetCode, 3, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 4, false);
            this.sRepInfo = _is.Read(this.sRepInfo, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sAccountId, "sAccountId");
            _ds.Display(this.sStockCode, "sStockCode");
            _ds.Display(this.vCapitalVal, "vCapitalVal");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
            _ds.Display(this.sRepInfo, "sRepInfo");
        }
    }

    //策略股票对象推送
    public sealed class StrategyCapitalHoldSeq : ProtocolStruct
    {
        public StrategyCapitalHoldSeq() { }

        /// <summary>
        /// The stock code is the only field that defaults to empty here; the list defaults to null.
        /// </summary>
        public string sStockCode { get; set; } = string.Empty;

        public List<StrateyCapitalHoldVal> vCapitalVal { get; set; }

        /// <summary>
        /// Puts the stock code and the holding list at tags 0 and 1, whereas StrategyCapitalHoldRsp
        /// puts them at 1 and 2. The tags do not line up between the two classes, so each body has
        /// to be read with its own class.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sStockCode, 0);
            os.Write(this.vCapitalVal, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sStockCode = _is.Read(this.sStockCode, 0, false);
            this.vCapitalVal = _is.Read(this.vCapitalVal, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sStockCode, "sStockCode");
            _ds.Display(this.vCapitalVal, "vCapitalVal");
        }
    }
}
