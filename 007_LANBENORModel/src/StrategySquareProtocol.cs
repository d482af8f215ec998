/*
 * Defines message bodies for strategy descriptions and cached strategy data, using the same
 * ProtocolStruct pattern. WriteTo encodes each property under a fixed integer tag, ReadFrom
 * decodes by the same tags, and Display passes each value with its name to ProtocolDisplayer.
 * StrategyDescDetailReq carries a strategy id and a security code. StrategyDescDetailRsp returns
 * one nested StrategyDescDetailItem together with a return code and message, and that item carries
 * income, selected-stock and three K-line lists. StrategyCacheInfo wraps a string-keyed map, and
 * StrategyCache pairs a strategy id and date with a list of detail records.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// Holds a single map from string keys to IntelliPickStockEx under tag 0. The map has no
    /// initializer, so it is null until it is assigned or read.
    /// </summary>
    public sealed class StrategyCacheInfo: ProtocolStruct
    {
        public StrategyCacheInfo() { }

        public Dictionary<string, IntelliPickStockEx> value { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // With only one field, the wrapping stream is created and written to in a single
            // expression, and no local is kept.
            new ProtocolEncodeStream(es).Write(this.value, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the map from tag 0, the same tag WriteTo uses.
            this.value = _is.Read(this.value, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.value, "value");
        }
    }

    /// <summary>
    /// 策略统计缓存表详细权益表 
    /// </summary>
    public sealed class StrategyCache : ProtocolStruct
    {
        public StrategyCache() { }
        public int iStrategyId { get; set; }
        public int iDate { get; set; }
        /// <summary>
        /// The detail list has no initializer and starts null, while both integers start at zero.
        /// </summary>
        public List<StrategyDetailDesc> vtDetailCahce { get; set; }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.iStrategyId, 0);
            os.Write(this.iDate,1);
            // The detail list sits at tag 10, which leaves tags 2 to 9 unused. ReadFrom also reads
            // tag 10, and the two have to stay equal for the list to come back.
            os.Write(this.vtDetailCahce,10);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads in the same order as WriteTo: strategy id at 0, date at 1, details at 10.
            this.iStrategyId= _is.Read(this.iStrategyId,0,false);
            this.iDate = _is.Read(this.iDate, 1, false);
            this.vtDetailCahce = _is.Read(this.vtDetailCahce, 10, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iStrategyId, "iStrategyId");
            _ds.Display(this.iDate, "iDate");
            _ds.Display(this.vtDetailCahce, "vtDetailCahce");

        }
    }

    /// <summary>
    /// 策略详情介绍 
    /// </summary>
    public sealed class StrategyDescDetailItem : ProtocolStruct
    {
        public StrategyDescDetailItem() { }

        /// <summary>
        /// The seven string properties default to empty, but the five lists default to null.
        /// </summary>
        public string sStrategyId { get; set; } = string.Empty;

        public string sRecientOpDate { get; set; } = string.Empty;

        public double dSuccessRate { get; set; }

        public double dYearYieldRate { get; set; }

        public double dMaxRetracement { get; set; }

        public double dProfitLossRatio { get; set; }

        public string sDesc { get; set; } = string.Empty;

        public string sOptAdv { get; set; } = string.Empty;

        public string sStopProfitAdv { get; set; } = string.Empty;

        public string sStopLossAdv { get; set; } = string.Empty;

        public string sBestHoldDays { get; set; } = string.Empty;

        public List<StrategyIncomeItem> vStrategyYield { get; set; }

        public List<StrategySelectedStockItem> vSelectedStock { get; set; }
        //超额收益率
        public double dUniversalRate { get; set; }

        /// <summary>
        /// The three K-line lists are encoded last, at tags 14, 15 and 16 in this declaration
        /// order. Like the other lists, they start null.
        /// </summary>
        public List<StrategyKLineItem> vSHExp { get; set; }

        public List<StrategyKLineItem> vGEMExp { get; set; }

        public List<StrategyKLineItem> vHS300Exp { get; set; }


        /// <summary>
        /// Tags follow this write order, not the order the properties are declared in. The seven
        /// strings take 0 to 6, the four doubles take 7 to 10, then come the two lists at 11 and
        /// 12, dUniversalRate at 13, and the K-line lists at 14 to 16. A new field needs an unused
        /// tag, such as 17, added to both WriteTo and ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sStrategyId, 0);
            os.Write(this.sRecientOpDate, 1);
            os.Write(this.sDesc, 2);
            os.Write(this.sOptAdv, 3);
            os.Write(this.sStopProfitAdv, 4);
            os.Write(this.sStopLossAdv, 5);
            os.Write(this.sBestHoldDays, 6);
            os.Write(this.dSuccessRate,7);
            os.Write(this.dYearYieldRate, 8);
            os.Write(this.dMaxRetracement, 9);
            os.Write(this.dProfitLossRatio, 10);
            os.Write(this.vStrategyYield, 11);
            os.Write(this.vSelectedStock, 12);
            os.Write(this.dUniversalRate, 13);
            os.Write(this.vSHExp, 14);
            os.Write(this.vGEMExp, 15);
            os.Write(this.vHS300Exp, 16);
        }

        /// <summary>
        /// Reads with the same tags, in the same sequence, as WriteTo, so any change to one method
        /// has to be mirrored in the other.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sStrategyId = _is.Read(this.sStrategyId, 0, false);
            this.sRecientOpDate = _is.Read(this.sRecientOpDate, 1, false);
            this.sDesc = _is.Read(this.sDesc, 2, false);
            this.sOptAdv = _is.Read(this.sOptAdv, 3, false);
            this.sStopProfitAdv= _is.Read(this.sStopProfitAdv, 4, false);
            this.sStopLossAdv = _is.Read(this.sStopLossAdv, 5, false);
            this.sBestHoldDays = _is.Read(this.sBestHoldDays, 6, false);
            this.dSuccessRate= _is.Read(this.dSuccessRate, 7, false);
            this.dYearYieldRate = _is.Read(this.dYearYieldRate, 8, false);
            this.dMaxRetracement = _is.Read(this.dMaxRetracement, 9, false);
            this.dProfitLossRatio = _is.Read(this.dProfitLossRatio, 10, false);
            this.vStrategyYield = _is.Read(this.vStrategyYield, 11, false);
            this.vSelectedStock = _is.Read(this.vSelectedStock, 12, false);
            this.dUniversalRate = _is.Read(this.dUniversalRate, 13, false);
            this.vSHExp = _is.Read(this.vSHExp, 14, false);
            this.vGEMExp = _is.Read(this.vGEMExp, 15, false);
            this.vHS300Exp = _is.Read(this.vHS300Exp, 16, false);
        }

        /// <summary>
        /// Display follows the write order rather than the declaration order, so dUniversalRate is
        /// shown after vSelectedStock.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sStrategyId, "sStrategyId");
            _ds.Display(this.sRecientOpDate, "sRecientOpDate");
            _ds.Display(this.sDesc, "sDesc");
            _ds.Display(this.sOptAdv, "sOptAdv");
            _ds.Display(this.sStopProfitAdv, "sStopProfitAdv");
            _ds.Display(this.sStopLossAdv, "sStopLossAdv");
            _ds.Display(this.sBestHoldDays, "sBestHoldDays");
            _ds.Display(this.dSuccessRate, "dSuccessRate");
            _ds.Display(this.dYearYieldRate, "dYearYieldRate");
            _ds.Display(this.dMaxRetracement, "dMaxRetracement");
            _ds.Display(this.dProfitLossRatio, "dProfitLossRatio");
            _ds.Display(this.vStrategyYield, "vStrategyYield");
            _ds.Display(this.vSelectedStock, "vSelectedStock");
            _ds.Display(this.dUniversalRate, "dUniversalRate");
            _ds.Display(this.vSHExp, "vSHExp");
            _ds.Display(this.vGEMExp, "vGEMExp");
            _ds.Display(this.vHS300Exp, "vHS300Exp");
        }
    }

    /// <summary>
    /// 策略详情请求 
    /// </summary>
    public sealed class StrategyDescDetailReq : ProtocolStruct
    {
        public StrategyDescDetailReq() { }

        public string sStrategyId { get; set; } = string.Empty;

        /// <summary>
        /// Both strings default to empty, so an unset request still writes tags 0 and 1.
        /// </summary>
        public string sDtSecCode { get; set; } = string.Empty;

        /// <summary>
        /// Writes the strategy id at tag 0 and sDtSecCode at tag 1. ReadFrom reads the same pair
        /// back.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sStrategyId, 0);
            os.Write(this.sDtSecCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sStrategyId = _is.Read(this.sStrategyId, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sStrategyId, "sStrategyId");
            _ds.Display(this.sDtSecCode, "sDtSecCode");
        }
    }

    /// <summary>
    /// 策略详情回包 
    /// </summary>
    public sealed class StrategyDescDetailRsp : ProtocolStruct
    {

        public StrategyDescDetailRsp() { }

        /// <summary>
        /// Set to null explicitly, so unless a caller assigns an item before WriteTo, null is what
        /// gets passed to the encoder at tag 0.
        /// </summary>
        public StrategyDescDetailItem stStratetyDescItem { get; set; } = null;

        public int iRetCode { get; set; }

        public string sRetMsg { get; set; } = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            // The whole StrategyDescDetailItem is written as one field at tag 0, ahead of the
            // return code at 1 and the message at 2.
            os.Write(this.stStratetyDescItem, 0);
            os.Write(this.iRetCode, 1);
            os.Write(this.sRetMsg, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the other fields, the nested item is read through the generic
            // Read<StrategyDescDetailItem> with only a tag. The current value of
            // stStratetyDescItem is not passed in, and the result replaces it.
            this.stStratetyDescItem = _is.Read<StrategyDescDetailItem>(0, false);
            this.iRetCode = _is.Read(this.iRetCode, 1, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 2, false);
        }

        /// <summary>
        /// Display passes the nested item as a single value, in the same order as the tags.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stStratetyDescItem, "stStratetyDescItem");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }
}
