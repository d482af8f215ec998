/*
 * Evaluates a formula keyword whose data comes from outside the price bars and turns it into a
 * series aligned with the source bars. BaseHandleData picks a path by Keyword. The listed FIN
 * keywords read capital-flow records through the parser. HISCJL builds a five-day volume total
 * from daily bars, VOL copies each bar's Turnover, and ALLDDZDESC gives the seconds since the
 * start of the market day. Any other keyword fetches one quote value and repeats it across every
 * bar. The constructor copies Keyword and IsKLineKeyword from the ObjExtraDataKeyword operand, so
 * that operand must be in place before BaseHandleData runs, and the default path writes the
 * fetched value back onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Results feeds downstream expressions, while CalcValue exposes a single number for scalar
    /// use; only the HISCJL and default paths set CalcValue.
    /// </summary>
    public class ExpExtraDataKeyword : BaseExpUnary, ICalcValue, IBusiness
    {
        /// <summary>
        /// Backing field for IsKLineKeyword; it stays false when the operand is not an
        /// ObjExtraDataKeyword.
        /// </summary>
        private bool _isKLineKeyword = false;

        public ExpExtraDataKeyword(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            // Only an ObjExtraDataKeyword operand supplies Keyword and IsKLineKeyword; with any
            // other operand both keep their default values, and BaseHandleData then takes
            // whichever branch the default Keyword matches.
            ObjExtraDataKeyword right = this.Left as ObjExtraDataKeyword;
            if (right != null)
            {
                this.Keyword = right.Keyword;
                this.IsKLineKeyword = right.IsKLineKeyword;
            }
            // Starts as MultiOut; the default branch of BaseHandleData switches it to SegLine once
            // it has produced a constant line.
            this.ExpType = EnumExpType.MultiOut;
        }
        public bool IsKLineKeyword
        {
            get { return _isKLineKeyword; }
            set { _isKLineKeyword = value; }
        }
        public override string ExpName
        {
            get { return "ExpExtraDataKeyword"; }
        }
        public override string ExpUniqueKey
        {
            get
            {
                // The key is whatever GetContent() returns, so two instances with the same content
                // produce the same key.
                return GetContent();
            }
        }
        public EnumExtraDataKeyword Keyword
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the last HISCJL value or the fetched quote number on the default path; the FIN,
        /// VOL and ALLDDZDESC paths leave it unchanged.
        /// </summary>
        public double CalcValue
        {
            get;
            set;
        }
        public override void BaseHandleData(List<StockItem> sources)
        {
            switch (this.Keyword)
            {
                // All of these keywords map to money-flow fields handled inside
                // PostHandleFinanceData.
                case EnumExtraDataKeyword.FINBZL:
                case EnumExtraDataKeyword.FINBZRN:
                case EnumExtraDataKeyword.FINCJML:
                case EnumExtraDataKeyword.FINCKNH:
                case EnumExtraDataKeyword.FINCLY:
                case EnumExtraDataKeyword.FINCXCB:
                case EnumExtraDataKeyword.FINCZXTZ:
                case EnumExtraDataKeyword.FINCZY:
                case EnumExtraDataKeyword.FINCZZTZ:
                case EnumExtraDataKeyword.FINDFL:
                case EnumExtraDataKeyword.FINDHCJ:
                case EnumExtraDataKeyword.FINDQL:
                case EnumExtraDataKeyword.FINDT:
                case EnumExtraDataKeyword.FINDXTZ:
                case EnumExtraDataKeyword.FINDYL:
                case EnumExtraDataKeyword.FINFHP:
                case EnumExtraDataKeyword.FINFTLC:
                case EnumExtraDataKeyword.FINFY:
                case EnumExtraDataKeyword.FINFZ:
                case EnumExtraDataKeyword.FINGXL:
                case EnumExtraDataKeyword.FINGYR:
                case EnumExtraDataKeyword.FINGZL:
                case EnumExtraDataKeyword.FINHJAZ:
                case EnumExtraDataKeyword.FINHJYSJBYXZB:
                case EnumExtraDataKeyword.FINHYZL:
                case EnumExtraDataKeyword.FINHZ:
                case EnumExtraDataKeyword.FINJBSYL:
                case EnumExtraDataKeyword.FINJLY:
                case EnumExtraDataKeyword.FINJYCFJE:
                case EnumExtraDataKeyword.FINJZ:
                case EnumExtraDataKeyword.FINKCJ:
                case EnumExtraDataKeyword.FINKCXZ:
                case EnumExtraDataKeyword.FINKCYFJE:
                case EnumExtraDataKeyword.FINKZ:
                case EnumExtraDataKeyword.FINLD:
                case EnumExtraDataKeyword.FINLL:
                case EnumExtraDataKeyword.FINMGGJC:
                case EnumExtraDataKeyword.FINMGJYXJ:
                case EnumExtraDataKeyword.FINYWXJYL:
                case EnumExtraDataKeyword.FINZL:
                case EnumExtraDataKeyword.FINMGLY:
                case EnumExtraDataKeyword.FINMGXJJE:
                case EnumExtraDataKeyword.FINMGXSSY:
                case EnumExtraDataKeyword.FINMGYY:
                case EnumExtraDataKeyword.FINMGYYLY:
                case EnumExtraDataKeyword.FINMGYZ:
                case EnumExtraDataKeyword.FINMGZB:
                case EnumExtraDataKeyword.FINMGZYLY:
                case EnumExtraDataKeyword.FINMQSR:
                case EnumExtraDataKeyword.FINMY:
                case EnumExtraDataKeyword.FINNBZL:
                case EnumExtraDataKeyword.FINPG:
                case EnumExtraDataKeyword.FINPXPG:
                case EnumExtraDataKeyword.FINQTSY:
                case EnumExtraDataKeyword.FINQTYS:
                case EnumExtraDataKeyword.FINSJL:
                    this.Results = PostHandleFinanceData(sources);
                    return;
                case EnumExtraDataKeyword.HISCJL:
                    this.Results = PostHandleCJ(sources);

                    // CalcValue takes the value of the newest bar; when Results is null or empty
                    // it keeps whatever it held before.
                    var item = this.Results?.LastOrDefault();
                    if (item != null)
                    {
                        this.CalcValue = item.Value;
                    }
                    return;
                case EnumExtraDataKeyword.VOL:
                    this.Results = PostHandleVol(sources);
                    return;
                case EnumExtraDataKeyword.ALLDDZDESC:
                    this.Results = PostHandleAllDDZDesc(sources);
                    return;
                default:
                    // Any keyword not listed above is treated as a single quote field and fetched
                    // from the parser as one value.
                    object retVal = this.Parser.GetQuoteValue(this.Keyword);
                    // A string result is stored only on the operand's InternalStringValue and
                    // CalcValue is not changed, so the repeated line built below uses the previous
                    // CalcValue, which is 0.0 on a fresh instance.
                    if (retVal is string)
                    {
                        var krextra = this.Left as ObjExtraDataKeyword;
                        if (krextra != null)
                        {
                            krextra.InternalStringValue= retVal as string;
                        }
                    }
                    else
                    {
                        this.CalcValue = Convert.ToDouble(retVal);
                        var krextra = this.Left as ObjExtraDataKeyword;
                        if (krextra != null)
                        {
                            krextra.InternalValue = this.CalcValue;
                        }
                    }

                    // Every source bar gets a clone carrying the same CalcValue, which makes a
                    // flat line as long as sources; a null sources gives an empty list rather than
                    // null.
                    var results = new List<StockItem>();
                    sources?.ForEach(a =>
                    {
                        var itemp = a.Clone(this.CalcValue);
                        results.Add(itemp);
                    });
                    this.Results = results;
                    this.ExpType = EnumExpType.SegLine;
                    return;
            }
        }

        /// <summary>
        /// Maps one capital-flow field, or a sum over four tiers, onto each source bar, with the
        /// records aligned to the end of the bar list.
        /// </summary>
        private List<StockItem> PostHandleFinanceData(List<StockItem> sources)
        {
            List<StockItem> retResult;
            if (sources.IsNull())
                return null;
            // The request is sized by the bar count; a shorter list is handled by the alignment
            // below, but a longer one ends in the exception at the bottom.
            List<CapitalAllDDZDesc> cads = Parser.GetCapitalDDZ(sources.Count, 0);
            if (cads.IsNull())
                return null;

            int delta;
            if (sources.Count >= cads.Count)
            {
                // Records are right-aligned to the newest bars. With 10 bars and 7 records, delta
                // is 3: bars 0 to 2 become empty items, bar 3 takes cads[0] and bar 9 takes
                // cads[6].
                delta = sources.Count - cads.Count;
                retResult = new List<StockItem>();
                for (int i = 0; i < sources.Count; i++)
                {
                    var stockitem = sources[i].Clone();
                    int index = i - delta;
                    // This check fails only for the leading bars whose index is negative, because
                    // delta keeps i - delta below cads.Count.
                    if (index >= 0 && index < cads.Count)
                    {
                        // The first eight cases add the Super, Big, Mid and Small fields of one
                        // kind. Every later case copies a single field. A keyword without a case
                        // keeps the value cloned from the source bar.
                        switch (this.Keyword)
                        {
                            case EnumExtraDataKeyword.FINZL:
                                stockitem.Value =
                                    cads[index].lSuperOutZDTradNum + cads[index].lBigOutZDTradNum + cads[index].lMidOutZDTradNum + cads[index].lSmallOutZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINFY:
                                stockitem.Value =
                                    cads[index].lSuperInZDTradNum + cads[index].lBigInZDTradNum + cads[index].lMidInZDTradNum + cads[index].lSmallInZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINJZ:
                                stockitem.Value =
                                    cads[index].lSuperOutBDTradNum + cads[index].lBigOutBDTradNum + cads[index].lMidOutBDTradNum + cads[index].lSmallOutBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINFZ:
                                stockitem.Value =
                                    cads[index].lSuperInBDTradNum + cads[index].lBigInBDTradNum + cads[index].lMidInBDTradNum + cads[index].lSmallInBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINGZL:
                                stockitem.Value =
                                    cads[index].fSuperInZDAmt + cads[index].fBigInZDAmt + cads[index].fMidInZDAmt + cads[index].fSmallInZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINLD:
                                stockitem.Value =
                                    cads[index].fSuperInBDAmt + cads[index].fBigInBDAmt + cads[index].fMidInBDAmt + cads[index].fSmallInBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINKCYFJE:
                                stockitem.Value =
                                    cads[index].fSuperOutZDAmt + cads[index].fBigOutZDAmt + cads[index].fMidOutZDAmt + cads[index].fSmallOutZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINYWXJYL:
                                stockitem.Value =
                                    cads[index].fSuperOutBDAmt + cads[index].fBigOutBDAmt + cads[index].fMidOutBDAmt + cads[index].fSmallOutBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINBZL:
                                stockitem.Value = cads[index].lSuperInZDVol;
                                break;
                            case EnumExtraDataKeyword.FINBZRN:
                                stockitem.Value = cads[index].lBigInZDVol;
                                break;
                            case EnumExtraDataKeyword.FINCJML:
                                stockitem.Value = cads[index].lMidInZDVol;
                                break;
                            case EnumExtraDataKeyword.FINCKNH:
                                stockitem.Value = cads[index].lSmallInZDVol;
                                break;
                            case EnumExtraDataKeyword.FINCLY:
                                stockitem.Value = cads[index].lSuperOutZDVol;
                                break;
                            case EnumExtraDataKeyword.FINCXCB:
                                stockitem.Value = cads[index].lBigOutZDVol;
                                break;
                            case EnumExtraDataKeyword.FINCZXTZ:
                                stockitem.Value = cads[index].lMidOutZDVol;
                                break;
                            case EnumExtraDataKeyword.FINCZY:
                                stockitem.Value = cads[index].lSmallOutZDVol;
                                break;
                            case EnumExtraDataKeyword.FINCZZTZ:
                                stockitem.Value = cads[index].lSuperInBDVol;
                                break;
                            case EnumExtraDataKeyword.FINDFL:
                                stockitem.Value = cads[index].lBigInBDVol;
                                break;
                            case EnumExtraDataKeyword.FINDHCJ:
                                stockitem.Value = cads[index].lMidInBDVol;
                                break;
                            case EnumExtraDataKeyword.FINDQL:
                                stockitem.Value = cads[index].lSmallInBDVol;
                                break;
                            case EnumExtraDataKeyword.FINDT:
                                stockitem.Value = cads[index].lSuperOutBDVol;
                                break;
                            case EnumExtraDataKeyword.FINDXTZ:
                                stockitem.Value = cads[index].lBigOutBDVol;
                                break;
                            case EnumExtraDataKeyword.FINDYL:
                                stockitem.Value = cads[index].lMidOutBDVol;
                                break;
                            case EnumExtraDataKeyword.FINFHP:
                                stockitem.Value = cads[index].lSmallOutBDVol;
                                break;
                            case EnumExtraDataKeyword.FINFTLC:
                                stockitem.Value = cads[index].fSuperInZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINGXL:
                                stockitem.Value = cads[index].fBigInZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINGYR:
                                stockitem.Value = cads[index].fMidInZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINHJAZ:
                                stockitem.Value = cads[index].fSmallInZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINHJYSJBYXZB:
                                stockitem.Value = cads[index].fSuperInBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINHYZL:
                                stockitem.Value = cads[index].fBigInBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINHZ:
                                stockitem.Value = cads[index].fMidInBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINJBSYL:
                                stockitem.Value = cads[index].fSmallInBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINJLY:
                                stockitem.Value = cads[index].fSuperOutZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINJYCFJE:
                                stockitem.Value = cads[index].fBigOutZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINKCJ:
                                stockitem.Value = cads[index].fMidOutZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINKCXZ:
                                stockitem.Value = cads[index].fSmallOutZDAmt;
                                break;
                            case EnumExtraDataKeyword.FINKZ:
                                stockitem.Value = cads[index].fSuperOutBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINLL:
                                stockitem.Value = cads[index].fBigOutBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINMGGJC:
                                stockitem.Value = cads[index].fMidOutBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINMGJYXJ:
                                stockitem.Value = cads[index].fSmallOutBDAmt;
                                break;
                            case EnumExtraDataKeyword.FINMGLY:
                                stockitem.Value = cads[index].lSuperOutZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMGXJJE:
                                stockitem.Value = cads[index].lBigOutZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMGXSSY:
                                stockitem.Value = cads[index].lMidOutZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMGYY:
                                stockitem.Value = cads[index].lSmallOutZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMGYYLY:
                                stockitem.Value = cads[index].lSuperOutBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMGYZ:
                                stockitem.Value = cads[index].lBigOutBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMGZB:
                                stockitem.Value = cads[index].lMidOutBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMGZYLY:
                                stockitem.Value = cads[index].lSmallOutBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMQSR:
                                stockitem.Value = cads[index].lSuperInZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINMY:
                                stockitem.Value = cads[index].lBigInZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINNBZL:
                                stockitem.Value = cads[index].lMidInZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINPG:
                                stockitem.Value = cads[index].lSmallInZDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINPXPG:
                                stockitem.Value = cads[index].lSuperInBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINQTSY:
                                stockitem.Value = cads[index].lBigInBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINQTYS:
                                stockitem.Value = cads[index].lMidInBDTradNum;
                                break;
                            case EnumExtraDataKeyword.FINSJL:
                                stockitem.Value = cads[index].lSmallInBDTradNum;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // A bar with no matching record keeps its place but is flagged empty, so
                        // the output length always equals sources.Count.
                        stockitem.IsEmptyItem = true;
                    }
                    retResult.Add(stockitem);
                }
                return retResult;
            }
            // Reached only when cads has more records than there are bars; this is treated as bad
            // data and throws instead of returning a list.
            throw new Exception("cads的个数比sources个数还要大，出现错误数据");
        }

        /// <summary>
        /// Gives each day the volume of the up-to-five days before it. On a non-daily chart, those
        /// daily values are then copied onto the intraday bars that match.
        /// </summary>
        private List<StockItem> PostHandleCJ(List<StockItem> sources)
        {
            List<StockItem> ret;
            List<StockItem> dest = null;
            if (sources.IsNull())
                return null;

            ret = new List<StockItem>();
            List<StockItem> result = new List<StockItem>();
            double sum = 0.0;
            int delta = 0;
            // Daily bars are loaded from the chart data provider in every case but used only when
            // the chart is not daily; a daily chart works on sources directly.
            var icip = this.Parser.ChartDataProvider.GetChartDataLoader(E_K_LINE_TYPE.KDay, E_RESTORATION_TYPE.RT_LOCATION);
            if (this.Parser.KLineType != E_K_LINE_TYPE.KDay)
            {
                dest = icip.Data;
            }
            else
            {
                dest = sources;
            }

            // Day 0 gets 0. Days 1 to 5 scale the average of the earlier days to five days: with
            // volumes 100 and 300 on days 0 and 1, day 2 gives 400 / 2 * 5 = 1000. From day 6 on,
            // sum holds exactly the five previous volumes.
            for (int i = 0; i < dest.Count; i++)
            {
                if (i == 0)
                {
                    sum = sum + 0;
                    result.Add(dest[i].Clone(sum));
                }
                else if (i > 0 && i < 6)
                {
                    // The volume is taken from the previous day, not the current one, so the value
                    // at day i never includes day i itself.
                    sum = sum + dest[i - 1].Volumn;
                    ++delta;
                    double value = sum / delta * 5;
                    result.Add(dest[i].Clone(value));
                }
                else
                {
                    // Slides the window by dropping the volume six days back and adding
                    // yesterday's, so sum stays the total of days i-5 to i-1 without re-adding the
                    // whole range.
                    sum = sum - dest[i - 6].Volumn;
                    sum = sum + dest[i - 1].Volumn;
                    result.Add(dest[i].Clone(sum));
                }
            }

            if (this.Parser.KLineType == E_K_LINE_TYPE.KDay)
            {
                return result;
            }
            else
            {
                // An intraday bar gets a day's value only when its Date equals that daily Date
                // exactly and its minute is 0. Other bars are dropped, so ret can be shorter than
                // sources. SingleOrDefault throws if two daily items share one Date.
                sources.ForEach(p =>
                                {
                                    var item = result.SingleOrDefault(c => c.Date == p.Date && p.Date.Minute == 0);
                                    if (item?.Value != null)
                                    {
                                        ret.Add(p.Clone(item.Value));
                                    }
                                });
                return ret;
            }
        }

        /// <summary>
        /// Gives each bar's clone that bar's Turnover as its value. The output length equals
        /// sources.Count, and sources must not be null because it is not checked.
        /// </summary>
        private List<StockItem> PostHandleVol(List<StockItem> sources)
        {
            List<StockItem> retResult=new List<StockItem>();
            for (int i = 0; i < sources.Count; i++)
            {
               var item = sources[i].Clone(sources[i].Turnover);
               retResult.Add(item);
            }

           return retResult;
        }

        /// <summary>
        /// Gives each bar the seconds elapsed since the start of the market day reported by the
        /// parser.
        /// </summary>
        private List<StockItem> PostHandleAllDDZDesc(List<StockItem> sources)
        {
            List<StockItem> retResult;
            if (this.Parser == null)
                return null;

            // The market data iTime is converted to a DateTime, and GetDayTime is called with 0,
            // 0, 0 to build the reference point that every bar is measured against.
            DateTime date = DateTimeUtil.GetDayTime(DateTimeUtil.GetDateTime(this.Parser.GetMarketDataInfo().iTime), 0, 0, 0);
            retResult = new List<StockItem>();
            for (int i = 0; i < sources.Count; i++)
            {
                // With a midnight reference, a bar at 09:30 on that day gives 34200. Bars from
                // earlier days give negative values.
                double interval = (sources[i].Date - date).TotalSeconds;
                var stockitem = sources[i].Clone(interval);
                retResult.Add(stockitem);
            }
            return retResult;
        }
    }
}
