/*
 * Compiles indicator formula text into an expression tree and evaluates it over the current
 * security's bars, producing a ChartLineGroup of drawable lines. A GOLD LALR parser, built from a
 * grammar table held as an embedded resource, turns the text into tokens. CreateObjectFromTerminal
 * and CreateObjectFromNonterminal map those tokens to expression nodes, and each node receives
 * this instance. A caller sets the security with UpdateSecCode and then calls Execute. Execute
 * loads bars through KLineTypeParam, resets per-run state and parameters in CalculateKLine, then
 * parses or reuses a cached tree and runs it through CalculateEng and AnalyzeExp into _lineOutput.
 * While they evaluate, the nodes call back here for quote fields, block statistics, cached
 * intermediate results and line styling.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using com.calitha.goldparser;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// The instance keeps mutable per-run state in its fields: the data cache, the bars, the
    /// period, the parameters and the intermediate results. One instance therefore evaluates one
    /// formula at a time. The expression nodes it builds keep a reference back to it.
    /// </summary>
    public class FormulaParser : IFormulaParser, IDisposable
    {
        /// <summary>
        /// Built in Construct with "." as the decimal separator, so number literals in the formula
        /// parse the same way under any thread culture; the literal "2.5" gives 2.5 even where the
        /// culture's separator is a comma.
        /// </summary>
        private NumberFormatInfo _nfi;
        /// <summary>
        /// Written by OnTokenErr and OnParseErr while the parser runs and emptied at the start of
        /// each Execute; the warning logs print it, but failure responses carry the exception
        /// message instead.
        /// </summary>
        private string _errorMessage;
        /// <summary>
        /// Set to NoError at the start of Execute, moved to TokenError or ParseError by the
        /// parser's event handlers, and to CustomError when parsing or evaluation throws or yields
        /// no result.
        /// </summary>
        private FormulaParserErrorCode _errorCode;
        /// <summary>
        /// CalculateKLine fills this from IndexInfo.Params, keyed by parameter name. Rule 61 of the
        /// parse reads it to swap an identifier for its constant, so it has to be filled before the
        /// formula text is parsed.
        /// </summary>
        private Dictionary<string, ExpStatement> _globalParams;//全局变量
        /// <summary>
        /// Holds the tree most recently evaluated by Execute; Execute calls ResetCache on it in a
        /// finally block after each evaluation.
        /// </summary>
        private IExpBase _root;
        /// <summary>
        /// Filled by the first GetBlockCount call and reset to null only in Construct. Later counts
        /// on this instance therefore come from that first fetch, while the other block methods
        /// fetch the list afresh on every call.
        /// </summary>
        private List<NFQuoteSortDesc> _allBlockCache;
        /// <summary>
        /// Each instance has its own parser, created from the shared reader and wired to this
        /// instance's error handlers in Construct.
        /// </summary>
        private LALRParser _lalrParser;
        /// <summary>
        /// Static, so every instance shares one reader. It is loaded by InitCGTReader the first
        /// time an instance is constructed while it is still null.
        /// </summary>
        private static CGTReader _cgtReader;
        /// <summary>
        /// Set by UpdateSecCode. KLineTypeParam uses it as the key when it looks up this instance's
        /// data cache in the container's IDataCache.
        /// </summary>
        private string _curSecCode;
        /// <summary>
        /// Assigned in KLineTypeParam on each Execute. Quote lookups, block methods and
        /// capital-flow queries all read through it. CurSecQuote dereferences it without a null
        /// check.
        /// </summary>
        internal IStockDataCache CurDataCache;
        /// <summary>
        /// Counts the palette entries handed out by UpdateLineInfo to lines that have no stored
        /// default setting. CalculateKLine resets it to 0, so the first new line of each run gets
        /// DefaultColor entry 0, the next one entry 1, and so on.
        /// </summary>
        public int LineIndex;
        /// <summary>
        /// Created lazily by CalculateEng and cleared before and after each evaluation; AnalyzeExp
        /// and AddOutputLine add lines to it between those clears.
        /// </summary>
        internal OutPutLineGroup _lineOutput;
        /// <summary>
        /// Passed by reference into BaseAnalyzeIFELSE when AnalyzeExp meets an if/else statement
        /// directly, so it receives that statement's NeedReturn value.
        /// </summary>
        private bool _ifElseReturnFlag;
        /// <summary>
        /// Set by Dispose(true) and checked at its start, so a second Dispose call does nothing.
        /// </summary>
        public bool Disposed;
        /// <summary>
        /// The last quote seen from CurDataCache.Quote. When the cache has no quote, CurSecQuote
        /// returns this instead, which is an empty SecQuote until a real quote arrives.
        /// </summary>
        private SecQuote _curSecQuote=new SecQuote();
        /// <summary>
        /// The same fallback for the index's quote, read by CurIndexSecQuote for the market-wide
        /// counts and totals.
        /// </summary>
        private SecQuote _curIndexSecQuote=new SecQuote();
        /// <summary>
        /// Gold Parser Engine Core
        /// </summary>
        static FormulaParser()
        {
        }

        /// <summary>
        /// All set-up happens in Construct, so constructing an instance also loads the shared
        /// grammar reader if it is not loaded yet.
        /// </summary>
        public FormulaParser()
        {
            Construct();
        }

        /// <summary>
        /// 获取当前要计算的品种代码字符串，为空表示大盘
        /// </summary>
        private string _sDtSecCode;
        /// <summary>
        /// Caches the first non-empty plate code it reads from CurDataCache.BaseInfo.stPlateInfo.
        /// An empty result is looked up again on the next call, but once a code is stored it is
        /// returned even if CurDataCache later points at another security.
        /// </summary>
        internal string GetCurSecCodeString()
        {
            if (string.IsNullOrEmpty(_sDtSecCode))
            {
                _sDtSecCode = CurDataCache?.BaseInfo?.stPlateInfo?.sDtSecCode;
            }
            return _sDtSecCode;
        }

        public double GetBlockAvg(EnumExtraDataKeyword keyword)
        {
            // Fetches the block's member quotes with the batch-number field and descending
            // direction; a null cache or null list makes the average 0.
            var list = CurDataCache?.GetBlockData(GetCurSecCodeString(), SEC_QUOTE_PCSORT_FIELD.E_NFQUOTESORTDESC_BATCHNO, SEC_QUOTE_PCSORT_DIRECTION.E_SORT_DIRECTION_DEC);
            if (list == null)
            {
                return 0;
            }
            var count = list.Count;//板块数量
            // GetBlockSum fetches the list again and adds up the chosen field. For three members
            // whose fNow values are 10, 11 and 12, total is 33 and count is 3, so the average is
            // 11.
            var total = GetBlockSum(keyword);
            return total/count;
        }
        /// <summary>
        /// Gives the largest value of the chosen field over the block's members. A null cache, a
        /// null or empty list, NULL, and any keyword outside the listed cases all give 0.0.
        /// </summary>
        public double GetBlockMax(EnumExtraDataKeyword keyword)
        {
            var list = CurDataCache?.GetBlockData(GetCurSecCodeString(), SEC_QUOTE_PCSORT_FIELD.E_NFQUOTESORTDESC_BATCHNO, SEC_QUOTE_PCSORT_DIRECTION.E_SORT_DIRECTION_DEC);
            var max = 0.0;
            // The Count > 0 guard matters because Enumerable.Max throws InvalidOperationException
            // on an empty sequence of a non-nullable numeric type.
            if (list != null && list.Count > 0)
            {
                switch (keyword)
                {
                    case EnumExtraDataKeyword.fOpen:
                        max= list.Max(t => t.fOpen);
                        break;
                    case EnumExtraDataKeyword.NULL:
                        max = 0;
                        break;
                    case EnumExtraDataKeyword.fSyl:
                        max = list.Max(t => t.fSyl);
                        break;
                    case EnumExtraDataKeyword.lInside:
                        max = list.Max(t => t.lInside);
                        break;
                    case EnumExtraDataKeyword.lOutside:
                        max = list.Max(t => t.lOutside);
                        break;
                    case EnumExtraDataKeyword.fAmout:
                        max =list.Max(t => t.fAmout);
                        break;
                    case EnumExtraDataKeyword.fNow:
                        max = list.Max(t => t.fNow);
                        break;
                    case EnumExtraDataKeyword.lNowVolume:
                        max = list.Max(t => t.lNowVolume);
                        break;
                    case EnumExtraDataKeyword.fPreClose:
                        max = list.Max(t => t.fPreClose);
                        break;
                    case EnumExtraDataKeyword.fHigh:
                        max = list.Max(t => t.fHigh);
                        break;
                    case EnumExtraDataKeyword.fLow:
                        max = list.Max(t => t.fLow);
                        break;
                    // fNewPrice has no field of its own and reads fNow, as it does in the Min,
                    // Sum, Std and Lead methods below.
                    case EnumExtraDataKeyword.fNewPrice:
                        max = list.Max(t => t.fNow);
                        break;
                    case EnumExtraDataKeyword.lVolume:
                        max = list.Max(t => t.lVolume);
                        break;
                    case EnumExtraDataKeyword.lSuperInVol:
                        max = list.Max(t => t.lSuperInVol);
                        break;
                    case EnumExtraDataKeyword.lBigInVol:
                        max = list.Max(t => t.lBigInVol);
                        break;
                    case EnumExtraDataKeyword.lMidInVol:
                        max = list.Max(t => t.lMidInVol);
                        break;
                    case EnumExtraDataKeyword.lSmallInVol:
                        max = list.Max(t => t.lSmallInVol);
                        break;
                    case EnumExtraDataKeyword.lSuperOutVol:
                        max = list.Max(t => t.lSuperOutVol);
                        break;
                    case EnumExtraDataKeyword.lBigOutVol:
                        max = list.Max(t => t.lBigOutVol);
                        break;
                    case EnumExtraDataKeyword.lMidOutVol:
                        max = list.Max(t => t.lMidOutVol);
                        break;
                    case EnumExtraDataKeyword.lSmallOutVol:
                        max = list.Max(t => t.lSmallOutVol);
                        break;
                    case EnumExtraDataKeyword.iDownnum:
                        max = list.Max(t => t.iDownnum);
                        break;
                    case EnumExtraDataKeyword.iUpnum:
                        max = list.Max(t => t.iUpnum);
                        break;
                    case EnumExtraDataKeyword.iUpLimitNum:
                        max = list.Max(t => t.iUpLimitNum);
                        break;
                    default:
                        max = 0.0;
                        break;
                }

            }
            return max;
        }

        /// <summary>
        /// 获取板块 领涨数据，根据 排序字段排序，get property
        /// </summary>
        /// <param name="sortField">客户片段中指定 sort 的字段名</param>
        /// <param name="property">客户片段中指定的字段名</param>
        /// <returns></returns>
        public object GetBlockLead(EnumExtraDataKeyword sortField, EnumExtraDataKeyword property)
        {
            // Each call fetches the block list afresh. The member chosen is the one with the
            // highest value of sortField, and the value returned is that member's property field,
            // or null.
            var list = CurDataCache?.GetBlockData(GetCurSecCodeString(), SEC_QUOTE_PCSORT_FIELD.E_NFQUOTESORTDESC_BATCHNO, SEC_QUOTE_PCSORT_DIRECTION.E_SORT_DIRECTION_DEC);
            NFQuoteSortDesc chooseModel = null;
            if (list != null && list.Count > 0)
            {
                // The sBatchNo, NULL, sSecCode and iMarket sort keys, and any unlisted key, leave
                // chooseModel null, so the method returns null. OrderByDescending is stable, so
                // among tied members the first in the list order wins; with fNow values 12, 15, 15
                // the second member is chosen.
                switch (sortField)
                {
                    case EnumExtraDataKeyword.sBatchNo:
                        break;
                    case EnumExtraDataKeyword.fOpen:
                        chooseModel = list.OrderByDescending(t => t.fOpen).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.NULL:
                        break;
                    case EnumExtraDataKeyword.sSecCode:
                        break;
                    case EnumExtraDataKeyword.fSyl:
                        chooseModel = list.OrderByDescending(t => t.fSyl).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lInside:
                        chooseModel = list.OrderByDescending(t => t.lInside).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lOutside:
                        chooseModel = list.OrderByDescending(t => t.lOutside).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.iMarket:
                        break;
                    case EnumExtraDataKeyword.fAmout:
                        chooseModel = list.OrderByDescending(t => t.fAmout).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.fNow:
                        chooseModel = list.OrderByDescending(t => t.fNow).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lNowVolume:
                        chooseModel = list.OrderByDescending(t => t.lNowVolume).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.fPreClose:
                        chooseModel = list.OrderByDescending(t => t.fPreClose).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.fHigh:
                        chooseModel = list.OrderByDescending(t => t.fHigh).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.fLow:
                        chooseModel = list.OrderByDescending(t => t.fLow).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.fNewPrice:
                        chooseModel = list.OrderByDescending(t => t.fNow).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lVolume:
                        chooseModel = list.OrderByDescending(t => t.lVolume).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lSuperInVol:
                        chooseModel = list.OrderByDescending(t => t.lSuperInVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lBigInVol:
                        chooseModel = list.OrderByDescending(t => t.lBigInVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lMidInVol:
                        chooseModel = list.OrderByDescending(t => t.lMidInVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lSmallInVol:
                        chooseModel = list.OrderByDescending(t => t.lSmallInVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lSuperOutVol:
                        chooseModel = list.OrderByDescending(t => t.lSuperOutVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lBigOutVol:
                        chooseModel = list.OrderByDescending(t => t.lBigOutVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lMidOutVol:
                        chooseModel = list.OrderByDescending(t => t.lMidOutVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.lSmallOutVol:
                        chooseModel = list.OrderByDescending(t => t.lSmallOutVol).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.iDownnum:
                        chooseModel = list.OrderByDescending(t => t.iDownnum).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.iUpnum:
                        chooseModel = list.OrderByDescending(t => t.iUpnum).FirstOrDefault();
                        break;
                    case EnumExtraDataKeyword.iUpLimitNum:
                        chooseModel = list.OrderByDescending(t => t.iUpLimitNum).FirstOrDefault();
                        break;
                    default:
                        break;
                }

                object property01 = null;

                if (chooseModel != null)
                {
                    // The property field is boxed as an object, so callers get a float, long, int
                    // or string depending on the field. A property outside the listed cases
                    // returns null even when a member was chosen.
                    switch (property)
                    {
                        case EnumExtraDataKeyword.fOpen:
                            property01 = chooseModel.fOpen;
                            break;
                        // As a property, NULL returns the chosen member's fNow. As a sort key,
                        // NULL selects no member at all.
                        case EnumExtraDataKeyword.NULL:
                            property01 = chooseModel.fNow;
                            break;
                        case EnumExtraDataKeyword.sSecCode:
                            property01 = chooseModel.sSecCode;
                            break;
                        case EnumExtraDataKeyword.sSecName:
                            property01 = chooseModel.sSecName;
                            break;
                        case EnumExtraDataKeyword.fSyl:
                            property01 = chooseModel.fSyl;
                            break;
                        case EnumExtraDataKeyword.lInside:
                            property01 = chooseModel.lInside;
                            break;
                        case EnumExtraDataKeyword.lOutside:
                            property01 = chooseModel.lOutside;
                            break;
                        case EnumExtraDataKeyword.fAmout:
                            property01 = chooseModel.fAmout;
                            break;
                        case EnumExtraDataKeyword.fNow:
                            property01 = chooseModel.fNow;
                            break;
                        case EnumExtraDataKeyword.lNowVolume:
                            property01 = chooseModel.lNowVolume;
                            break;
                        case EnumExtraDataKeyword.fPreClose:
                            property01 = chooseModel.fPreClose;
                            break;
                        case EnumExtraDataKeyword.fHigh:
                            property01 = chooseModel.fHigh;
                            break;
                        case EnumExtraDataKeyword.fLow:
                            property01 = chooseModel.fLow;
                            break;
                        case EnumExtraDataKeyword.fNewPrice:
                            property01 = chooseModel.fNow;
                            break;
                        case EnumExtraDataKeyword.lVolume:
                            property01 = chooseModel.lVolume;
                            break;
                        case EnumExtraDataKeyword.lSuperInVol:
                            property01 = chooseModel.lSuperInVol;
                            break;
                        case EnumExtraDataKeyword.lBigInVol:
                            property01 = chooseModel.lBigInVol;
                            break;
                        case EnumExtraDataKeyword.lMidInVol:
                            property01 = chooseModel.lMidInVol;
                            break;
                        case EnumExtraDataKeyword.lSmallInVol:
                            property01 = chooseModel.lSmallInVol;
                            break;
                        case EnumExtraDataKeyword.lSuperOutVol:
                            property01 = chooseModel.lSuperOutVol;
                            break;
                        case EnumExtraDataKeyword.lBigOutVol:
                            property01 = chooseModel.lBigOutVol;
                            break;
                        case EnumExtraDataKeyword.lMidOutVol:
                            property01 = chooseModel.lMidOutVol;
                            break;
                        case EnumExtraDataKeyword.lSmallOutVol:
                            property01 = chooseModel.lSmallOutVol;
                            break;
                        case EnumExtraDataKeyword.iDownnum:
                            property01 = chooseModel.iDownnum;
                            break;
                        case EnumExtraDataKeyword.iUpnum:
                            property01 = chooseModel.iUpnum;
                            break;
                        case EnumExtraDataKeyword.iUpLimitNum:
                            property01 = chooseModel.iUpLimitNum;
                            break;
                        default:
                            break;
                    }
                    return property01;
                }

            }

            return null;
        }

        /// <summary>
        /// Mirrors GetBlockMax with Enumerable.Min. The empty-list guard avoids Min's exception, so
        /// an empty block, NULL, or an unlisted keyword all give 0.0. A genuine minimum of 0 cannot
        /// be told apart from these cases.
        /// </summary>
        public double GetBlockMin(EnumExtraDataKeyword keyword)
        {
            var list = CurDataCache?.GetBlockData(GetCurSecCodeString(), SEC_QUOTE_PCSORT_FIELD.E_NFQUOTESORTDESC_BATCHNO, SEC_QUOTE_PCSORT_DIRECTION.E_SORT_DIRECTION_DEC);
            var min = 0.0;
            if (list != null && list.Count > 0)
            {
                switch (keyword)
                {
                    case EnumExtraDataKeyword.fOpen:
                        min = list.Min(t => t.fOpen);
                        break;
                    case EnumExtraDataKeyword.NULL:
                        min = 0;
                        break;
                    case EnumExtraDataKeyword.fSyl:
                        min = list.Min(t => t.fSyl);
                        break;
                    case EnumExtraDataKeyword.lInside:
                        min = list.Min(t => t.lInside);
                        break;
                    case EnumExtraDataKeyword.lOutside:
                        min = list.Min(t => t.lOutside);
                        break;
                    case EnumExtraDataKeyword.fAmout:
                        min = list.Min(t => t.fAmout);
                        break;
                    case EnumExtraDataKeyword.fNow:
                        min = list.Min(t => t.fNow);
                        break;
                    case EnumExtraDataKeyword.lNowVolume:
                        min = list.Min(t => t.lNowVolume);
                        break;
                    case EnumExtraDataKeyword.fPreClose:
                        min = list.Min(t => t.fPreClose);
                        break;
                    case EnumExtraDataKeyword.fHigh:
                        min = list.Min(t => t.fHigh);
                        break;
                    case EnumExtraDataKeyword.fLow:
                        min = list.Min(t => t.fLow);
                        break;
                    case EnumExtraDataKeyword.fNewPrice:
                        min = list.Min(t => t.fNow);
                        break;
                    case EnumExtraDataKeyword.lVolume:
                        min = list.Min(t => t.lVolume);
                        break;
                    case EnumExtraDataKeyword.lSuperInVol:
                        min = list.Min(t => t.lSuperInVol);
                        break;
                    case EnumExtraDataKeyword.lBigInVol:
                        min = list.Min(t => t.lBigInVol);
                        break;
                    case EnumExtraDataKeyword.lMidInVol:
                        min = list.Min(t => t.lMidInVol);
                        break;
                    case EnumExtraDataKeyword.lSmallInVol:
                        min = list.Min(t => t.lSmallInVol);
                        break;
                    case EnumExtraDataKeyword.lSuperOutVol:
                        min = list.Min(t => t.lSuperOutVol);
                        break;
                    case EnumExtraDataKeyword.lBigOutVol:
                        min = list.Min(t => t.lBigOutVol);
                        break;
                    case EnumExtraDataKeyword.lMidOutVol:
                        min = list.Min(t => t.lMidOutVol);
                        break;
                    case EnumExtraDataKeyword.lSmallOutVol:
                        min = list.Min(t => t.lSmallOutVol);
                        break;
                    case EnumExtraDataKeyword.iDownnum:
                        min = list.Min(t => t.iDownnum);
                        break;
                    case EnumExtraDataKeyword.iUpnum:
                        min = list.Min(t => t.iUpnum);
                        break;
                    case EnumExtraDataKeyword.iUpLimitNum:
                        min = list.Min(t => t.iUpLimitNum);
                        break;
                    default:
                        min = 0.0;
                        break;
                }

            }
            return min;

        }

        /// <summary>
        /// Adds the chosen field over all members and returns it as a double. Integer fields are
        /// summed by the Sum overload for their own type before widening. A null or empty list,
        /// NULL, or an unlisted keyword gives 0.0.
        /// </summary>
        public double GetBlockSum(EnumExtraDataKeyword keyword)
        {
            var list = CurDataCache?.GetBlockData(GetCurSecCodeString(), SEC_QUOTE_PCSORT_FIELD.E_NFQUOTESORTDESC_BATCHNO, SEC_QUOTE_PCSORT_DIRECTION.E_SORT_DIRECTION_DEC);
            var sum = 0.0;
            if (list != null && list.Count > 0)
            {
                switch (keyword)
                {
                    case EnumExtraDataKeyword.fOpen:
                        sum = list.Sum(t => t.fOpen);
                        break;
                    case EnumExtraDataKeyword.NULL:
                        sum = 0;
                        break;
                    case EnumExtraDataKeyword.fSyl:
                        sum = list.Sum(t => t.fSyl);
                        break;
                    case EnumExtraDataKeyword.lInside:
                        sum = list.Sum(t => t.lInside);
                        break;
                    case EnumExtraDataKeyword.lOutside:
                        sum = list.Sum(t => t.lOutside);
                        break;
                    case EnumExtraDataKeyword.fAmout:
                        sum = list.Sum(t => t.fAmout);
                        break;
                    case EnumExtraDataKeyword.fNow:
                        sum = list.Sum(t => t.fNow);
                        break;
                    case EnumExtraDataKeyword.lNowVolume:
                        sum = list.Sum(t => t.lNowVolume);
                        break;
                    case EnumExtraDataKeyword.fPreClose:
                        sum = list.Sum(t => t.fPreClose);
                        break;
                    case EnumExtraDataKeyword.fHigh:
                        sum = list.Sum(t => t.fHigh);
                        break;
                    case EnumExtraDataKeyword.fLow:
                        sum = list.Sum(t => t.fLow);
                        break;
                    case EnumExtraDataKeyword.fNewPrice:
                        sum = list.Sum(t => t.fNow);
                        break;
                    case EnumExtraDataKeyword.lVolume:
                        sum = list.Sum(t => t.lVolume);
                        break;
                    case EnumExtraDataKeyword.lSuperInVol:
                        sum = list.Sum(t => t.lSuperInVol);
                        break;
                    case EnumExtraDataKeyword.lBigInVol:
                        sum = list.Sum(t => t.lBigInVol);
                        break;
                    case EnumExtraDataKeyword.lMidInVol:
                        sum = list.Sum(t => t.lMidInVol);
                        break;
                    case EnumExtraDataKeyword.lSmallInVol:
                        sum = list.Sum(t => t.lSmallInVol);
                        break;
                    case EnumExtraDataKeyword.lSuperOutVol:
                        sum = list.Sum(t => t.lSuperOutVol);
                        break;
                    case EnumExtraDataKeyword.lBigOutVol:
                        sum = list.Sum(t => t.lBigOutVol);
                        break;
                    case EnumExtraDataKeyword.lMidOutVol:
                        sum = list.Sum(t => t.lMidOutVol);
                        break;
                    case EnumExtraDataKeyword.lSmallOutVol:
                        sum = list.Sum(t => t.lSmallOutVol);
                        break;
                    case EnumExtraDataKeyword.iDownnum:
                        sum = list.Sum(t => t.iDownnum);
                        break;
                    case EnumExtraDataKeyword.iUpnum:
                        sum = list.Sum(t => t.iUpnum);
                        break;
                    case EnumExtraDataKeyword.iUpLimitNum:
                        sum = list.Sum(t => t.iUpLimitNum);
                        break;
                    default:
                        sum = 0.0;
                        break;
                }

            }
            return sum;
        }

        /// <summary>
        /// Copies the chosen field of every member into a list of doubles and hands it to GetStd. A
        /// null or empty block, NULL, or an unlisted keyword leaves res null, which GetStd turns
        /// into 0.
        /// </summary>
        public double GetBlockStd(EnumExtraDataKeyword keyword)
        {

            var list = CurDataCache?.GetBlockData(GetCurSecCodeString(), SEC_QUOTE_PCSORT_FIELD.E_NFQUOTESORTDESC_BATCHNO, SEC_QUOTE_PCSORT_DIRECTION.E_SORT_DIRECTION_DEC);
            List<double> res = null;
            if (list != null && list.Count > 0)
            {
                switch (keyword)
                {
                    case EnumExtraDataKeyword.fOpen:
                        res = list.Select(t => (double)t.fOpen).ToList();
                        break;
                    case EnumExtraDataKeyword.NULL:
                        res = null;
                        break;
                    case EnumExtraDataKeyword.fSyl:
                        res = list.Select(t => (double)t.fSyl).ToList();
                        break;
                    case EnumExtraDataKeyword.lInside:
                        res = list.Select(t => (double)t.lInside).ToList();
                        break;
                    case EnumExtraDataKeyword.lOutside:
                        res = list.Select(t => (double)t.lOutside).ToList();
                        break;
                    case EnumExtraDataKeyword.fAmout:
                        res = list.Select(t => (double)t.fAmout).ToList();
                        break;
                    case EnumExtraDataKeyword.fNow:
                        res = list.Select(t => (double)t.fNow).ToList();
                        break;
                    case EnumExtraDataKeyword.lNowVolume:
                        res = list.Select(t => (double)t.lNowVolume).ToList();
                        break;
                    case EnumExtraDataKeyword.fPreClose:
                        res = list.Select(t => (double)t.fPreClose).ToList();
                        break;
                    case EnumExtraDataKeyword.fHigh:
                        res = list.Select(t => (double)t.fHigh).ToList();
                        break;
                    case EnumExtraDataKeyword.fLow:
                        res = list.Select(t => (double)t.fLow).ToList();
                        break;
                    case EnumExtraDataKeyword.fNewPrice:
                        res = list.Select(t => (double)t.fNow).ToList();
                        break;
                    case EnumExtraDataKeyword.lVolume:
                        res = list.Select(t => (double)t.lVolume).ToList();
                        break;
                    case EnumExtraDataKeyword.lSuperInVol:
                        res = list.Select(t => (double)t.lSuperInVol).ToList();
                        break;
                    case EnumExtraDataKeyword.lBigInVol:
                        res = list.Select(t => (double)t.lBigInVol).ToList();
                        break;
                    case EnumExtraDataKeyword.lMidInVol:
                        res = list.Select(t => (double)t.lMidInVol).ToList();
                        break;
                    case EnumExtraDataKeyword.lSmallInVol:
                        res = list.Select(t => (double)t.lSmallInVol).ToList();
                        break;
                    case EnumExtraDataKeyword.lSuperOutVol:
                        res = list.Select(t => (double)t.lSuperOutVol).ToList();
                        break;
                    case EnumExtraDataKeyword.lBigOutVol:
                        res = list.Select(t => (double)t.lBigOutVol).ToList();
                        break;
                    case EnumExtraDataKeyword.lMidOutVol:
                        res = list.Select(t => (double)t.lMidOutVol).ToList();
                        break;
                    case EnumExtraDataKeyword.lSmallOutVol:
                        res = list.Select(t => (double)t.lSmallOutVol).ToList();
                        break;
                    case EnumExtraDataKeyword.iDownnum:
                        res = list.Select(t => (double)t.iDownnum).ToList();
                        break;
                    case EnumExtraDataKeyword.iUpnum:
                        res = list.Select(t => (double)t.iUpnum).ToList();
                        break;
                    case EnumExtraDataKeyword.iUpLimitNum:
                        res = list.Select(t => (double)t.iUpLimitNum).ToList();
                        break;
                    default:
                        res = null;
                        break;
                }

            }


            return GetStd(res);
        }

        /// <summary>
        /// Only the first call fetches the list, with the same field and direction the other block
        /// methods use. gh_Group in GetQuoteValue reports this count, and a null cache or list
        /// gives 0.
        /// </summary>
        public double GetBlockCount()
        {
            if (_allBlockCache == null)
            {
                _allBlockCache = CurDataCache?.GetBlockData(GetCurSecCodeString(), SEC_QUOTE_PCSORT_FIELD.E_NFQUOTESORTDESC_BATCHNO, SEC_QUOTE_PCSORT_DIRECTION.E_SORT_DIRECTION_DEC);
            }
          
            return _allBlockCache?.Count ?? 0;
        }

        /// <summary>
        /// Succeeds if blockName matches the current plate's own name, or the name of any plate in
        /// vPlateInfo, ignoring case. blockName must not be null, because the first comparison
        /// calls Equals on it. A missing BaseInfo or vPlateInfo gives false.
        /// </summary>
        public bool CheckInBlock(string blockName)
        {
            bool blockNameIsCode = blockName.Equals(CurDataCache?.BaseInfo?.stPlateInfo?.sPlateName, StringComparison.OrdinalIgnoreCase);
            if (blockNameIsCode == true) { return true; }

            bool isInBlock = (CurDataCache?.BaseInfo?.vPlateInfo?.Any((block) => block.sPlateName.Equals(blockName, StringComparison.OrdinalIgnoreCase))) ?? false;
            if (isInBlock) { return true; }

            return false;
        }


        #region GetStd计算

        /// <summary>
        /// Computes the sample standard deviation: the squared deviations from the mean are divided
        /// by count − 1. For 2, 4 and 6 the mean is 4 and the squared deviations add up to 8. That
        /// gives 8 / 2 = 4 and a result of 2.
        /// </summary>
        private double GetStd(List<double> list)
        {
            if (list == null || list.Count == 0)
            {
                return 0;
            }

            int counter, ii;
            double total = 0;
            double average = 0;
            double variance = 0;
            int count = list.Count();
            for (ii = 0; ii < count; ii++)
            {
                total += list[ii];
            }
            average = total / count;

            for (counter = 0; counter < count; counter++)
            {
                variance = variance + (list[counter] - average) * (list[counter] - average);
            }

            // A single value has no sample spread, so it returns 0; null or empty input already
            // returned 0 above.
            if (count - 1 > 0)
            {
                return Convert.ToDouble(Math.Sqrt(variance / (count - 1)).ToString());//计算出标准差
            }

            return 0;
        }

        #endregion


        #region 解析器初始化
        /// <summary>
        /// Reads the compiled grammar table from the assembly's embedded resource. Any exception
        /// leaves _cgtReader null, and Construct then fails when it calls CreateNewParser on it.
        /// </summary>
        public static void InitCGTReader()
        {
            try
            {
                _cgtReader = new CGTReader(Assembly.GetExecutingAssembly().GetResourceStream("LANBENOR.FormulaEngine.formulagrammar.cgt"));
            }
            catch (Exception)
            {
                _cgtReader = null;
            }
        }

        /// <summary>
        /// Resets the per-instance collections, prepares the decimal format and builds this
        /// instance's parser from the shared reader. It runs only from the constructor.
        /// </summary>
        private void Construct()
        {
            _curKLineGroupResult = new Dictionary<string, IExpBase>();
            _allBlockCache = null;
            _globalParams = new Dictionary<string, ExpStatement>();
            _nfi = new NumberFormatInfo();
            _nfi.NumberDecimalSeparator = ".";
            if (_cgtReader == null)
            {
                InitCGTReader();
            }
            _lalrParser = _cgtReader.CreateNewParser();
            // With trimming off, the parser does not collapse single-child reductions, so every
            // rule id reaches CreateObjectFromNonterminal, including the pass-through rules that
            // only return Tokens[0]. Every position in token.Tokens there also depends on this
            // setting.
            _lalrParser.TrimReductions = false;
            _lalrParser.StoreTokens = LALRParser.StoreTokensMode.NoUserObject;
            // The handlers only record the error code and message; the Parse call inside Execute
            // is what raises them.
            _lalrParser.OnTokenError += OnTokenErr;
            _lalrParser.OnParseError += OnParseErr;
        }

        #endregion

        #region CreateObject

        /// <summary>
        /// Sends a token to the terminal or nonterminal builder. A null token, as from an absent
        /// child, gives null, and the caller passes that null on as an empty node.
        /// </summary>
        private object GetObjectCommon(Token token)
        {
            if (token == null)
            {
                return null;
            }
            if (token is TerminalToken)
            {
                return CreateObjectFromTerminal((TerminalToken)token);
            }
            return CreateObjectFromNonterminal((NonterminalToken)token);
        }

        /// <summary>
        /// Maps a terminal's symbol id to a value object built from the token's text. Ids that
        /// return null produce no object, and the rules that contain them read only the other child
        /// positions. An id outside the cases raises SymbolException, which aborts the parse in
        /// Execute.
        /// </summary>
        private object CreateObjectFromTerminal(TerminalToken token)
        {
            switch (token.Symbol.Id)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                    return null;
                case 31:
                    // Method-name terminals pass their own symbol id to CreateKeyMethodObj along
                    // with the text, while the other factories get only the text.
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 32:
                    return ValueFactory.CreateBrushObj(token.Text, this);
                case 33:
                    return ValueFactory.CreateBrushObj(token.Text, this);
                case 34:
                    return ValueFactory.CreateExtraDataKeywordObj(token.Text, this);
                case 35:
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 36:
                    return null;
                case 37:
                    return ValueFactory.CreateIdObj(token.Text, this);
                case 38:
                    return null;
                case 39:
                    return ValueFactory.CreateExtraDataKeywordObj(token.Text, this);
                case 40:
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 41:
                    return ValueFactory.CreateKLineKeywordObj(token.Text, this);
                case 42:
                    return ValueFactory.CreateExtraDataKeywordObj(token.Text, this);
                case 43:
                    return ValueFactory.CreateLineThickObj(token.Text, this);
                case 44:
                    return ValueFactory.CreateLineInfoKeywordObj(token.Text, this);
                case 45:
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 46:
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 47:
                    // Number literals are parsed with _nfi, so "12.5" becomes 12.5 under any
                    // culture. Text that double.Parse rejects throws FormatException, which
                    // Execute reports as CustomError.
                    return ValueFactory.CreateValue(double.Parse(token.Text, _nfi));
                case 48:
                    return null;
                case 49:
                    return ValueFactory.CreateExtraDataKeywordObj(token.Text, this);
                case 50:
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 51:
                    return ValueFactory.CreateExtraDataKeywordObj(token.Text, this);
                case 52:
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 53:
                    return null;
                case 54:
                    return ValueFactory.CreateKeyMethodObj(token.Text, token.Symbol.Id, this);
                case 55:
                    return ValueFactory.CreateExtraDataKeywordObj(token.Text, this);
                case 56:
                    return ValueFactory.CreateStringLiteralValue(token.Text, this);
                case 57:
                case 58:
                case 59:
                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 76:
                case 77:
                case 78:
                case 79:
                    return null;
                case 80:
                    return ValueFactory.CreateValue(double.Parse(token.Text, _nfi));
                default:
                    throw new SymbolException("Unknown TerminalToken encountered");
            }
        }

        /// <summary>
        /// Builds an expression node for each grammar rule id from the objects of the rule's
        /// children. The constant indexes into token.Tokens pick out the meaningful children and
        /// skip keywords and punctuation, so they depend on the grammar's production layout.
        /// Pass-through rules return their single child unchanged.
        /// </summary>
        public object CreateObjectFromNonterminal(NonterminalToken token)
        {

            switch (token.Rule.Id)
            {
                case 0:
                    IExpBase klineKeywordSymbol = GetChildObject(token.Tokens[0]);
                    return new ExpKLineKeyword(klineKeywordSymbol, this);
                case 1:
                    IExpBase extraDataKeywordSymbol = GetChildObject(token.Tokens[0]);
                    return new ExpExtraDataKeyword(extraDataKeywordSymbol, this);
                case 2:
                    extraDataKeywordSymbol = GetChildObject(token.Tokens[0]);
                    return new ExpExtraDataKeyword(extraDataKeywordSymbol, this);
                case 3:
                    extraDataKeywordSymbol = GetChildObject(token.Tokens[0]);
                    return new ExpExtraDataKeyword(extraDataKeywordSymbol, this);
                case 4:
                    // The child must be an ObjExtraDataKeyword here, because its TextValue is read
                    // without a null check.
                    ObjExtraDataKeyword extraDataKeywordSymbolTemp = GetChildObject(token.Tokens[0]) as ObjExtraDataKeyword;
                    var name = extraDataKeywordSymbolTemp.TextValue;


                    // Only these six exact upper-case names get the index K-line node; every other
                    // name under this rule, including lower-case spellings of the same words,
                    // becomes an extra-data keyword node.
                    if (name == "CLOSE" || name == "C" || name == "OPEN" || name == "O" || name == "HIGH" || name == "H")
                    {
                        return new ExpIndexKLineKeyword(extraDataKeywordSymbolTemp, this);
                    }

                    return new ExpExtraDataKeyword(extraDataKeywordSymbolTemp, this);
                case 5:
                    extraDataKeywordSymbol = GetChildObject(token.Tokens[0]);
                    return new ExpExtraDataKeyword(extraDataKeywordSymbol, this);
                case 6:
                    extraDataKeywordSymbol = GetChildObject(token.Tokens[0]);
                    return new ExpExtraDataKeyword(extraDataKeywordSymbol, this);
                case 7:
                    return GetChildObject(token.Tokens[0]);
                case 8:
                    return GetChildObject(token.Tokens[0]);
                case 9:
                    return GetChildObject(token.Tokens[0]);
                case 10:
                    return GetChildObject(token.Tokens[0]);
                case 11:
                    return GetChildObject(token.Tokens[0]);
                case 12:
                    return GetChildObject(token.Tokens[0]);
                case 13:
                    return GetChildObject(token.Tokens[0]);
                case 14:
                    return GetChildObject(token.Tokens[0]);
                case 15:
                    return GetChildObject(token.Tokens[0]);
                case 16:
                    // A statement list is built left-recursively: the list so far is Tokens[0] and
                    // the newly appended statement is Tokens[1].
                    IExpBase newStmList = GetChildObject(token.Tokens[0]);
                    IExpBase stm = GetChildObject(token.Tokens[1]);
                    return new ExpStmList(newStmList, stm, this);
                case 17:
                    return GetChildObject(token.Tokens[0]);
                case 18:
                    // In the if rules the condition sits at Tokens[2] and the branch body at
                    // Tokens[4]. Rule 18 has no else part and passes null. Rules 19 and 21 pass
                    // their trailing child at Tokens[6] as the else/elsif part.
                    IExpBase left2 = GetChildObject(token.Tokens[2]);
                    IExpBase stmt2 = GetChildObject(token.Tokens[4]);
                    return new ExpIFELSE(left2, stmt2, null, this);
                case 19:
                    IExpBase left = GetChildObject(token.Tokens[2]);
                    IExpBase stmtlist = GetChildObject(token.Tokens[4]);
                    IExpBase Elsifs = GetChildObject(token.Tokens[6]);
                    return new ExpIFELSE(left, stmtlist, Elsifs, this);
                case 20:
                    return GetChildObject(token.Tokens[0]);
                case 21:
                    IExpBase left1 = GetChildObject(token.Tokens[2]);
                    IExpBase stmtlist1 = GetChildObject(token.Tokens[4]);
                    IExpBase elseStmts = GetChildObject(token.Tokens[6]);
                    return new ExpIFELSE(left1, stmtlist1, elseStmts, this);
                case 22:
                    return GetChildObject(token.Tokens[0]);
                case 23:
                    return GetChildObject(token.Tokens[0]);
                case 24:
                    IExpBase opr = GetChildObject(token.Tokens[1]);
                    return new ExpReturn(opr, this);
                case 25:
                    return null;
                case 26:
                    return GetChildObject(token.Tokens[0]);
                case 27:
                    IExpBase id = GetChildObject(token.Tokens[0]);
                    IExpBase exp = GetChildObject(token.Tokens[2]);
                    // For name-and-expression statements the name sits at Tokens[0] and the
                    // expression at Tokens[2]. The name is attached only when the expression is an
                    // ExpOutput; any other expression is returned as it is, and its name is
                    // dropped.
                    ExpOutput expOutput = exp as ExpOutput;
                    if (expOutput != null)
                    {
                        expOutput.UpdateId(id);
                    }
                    return exp;
                case 28://交易指示语句 ':'                    
                    IExpBase id2 = GetChildObject(token.Tokens[0]);
                    IExpBase exp2 = GetChildObject(token.Tokens[2]);
                    ExpOutput expOutput2 = exp2 as ExpOutput;
                    if (expOutput2 != null)
                    {
                        expOutput2.UpdateId(id2);
                    }
                    return exp2;
                case 29://非引擎交易指示语句 ':'
                    IExpBase id3 = GetChildObject(token.Tokens[0]);  
                    IExpBase exp3 = GetChildObject(token.Tokens[2]);
                    ExpOutput expOutput3 = exp3 as ExpOutput;
                    if (expOutput3 != null)
                    {
                        expOutput3.UpdateId(id3);
                        // This rule also forces the statement's output, which makes AnalyzeExp
                        // file its lines as Force rather than Normall.
                        expOutput3.ForceOutput = true;
                    }
                    return exp3;
                case 30:
                    return GetChildObject(token.Tokens[0]);
                case 31:
                    IExpBase stm1 = GetChildObject(token.Tokens[1]);
                    return new ExpBlockStm(stm1, this);
                case 32:
                    return null;
                case 33:
                    var exp11 = GetChildObject(token.Tokens[0]);
                    var lineInfoOpr = GetChildObject(token.Tokens[1]);
                    // The line properties are applied to the expression first. The result is then
                    // wrapped in an unnamed ExpOutput, and drawing expressions force it.
                    exp11.SetLineProperties(lineInfoOpr);
                    var eo = new ExpOutput(null, exp11, this);
                    if (exp11 is IExpFDraw)
                    {
                        eo.ForceOutput = true;
                    }
                    return eo;
                case 34:
                    // Rules 34 to 36 put the expression at Tokens[1] and the line properties at
                    // Tokens[2], and return the expression itself without wrapping it.
                    IExpBase exp22 = GetChildObject(token.Tokens[1]);
                    IExpBase lineInfoOpr1 = GetChildObject(token.Tokens[2]);
                    exp22.SetLineProperties(lineInfoOpr1);
                    return exp22;
                case 35:
                    IExpBase exp33 = GetChildObject(token.Tokens[1]);
                    IExpBase lineInfoOpr2 = GetChildObject(token.Tokens[2]);
                    exp33.SetLineProperties(lineInfoOpr2);
                    return exp33;
                case 36:
                    IExpBase exp34 = GetChildObject(token.Tokens[1]);
                    IExpBase lineInfoOpr3 = GetChildObject(token.Tokens[2]);
                    exp34.SetLineProperties(lineInfoOpr3);
                    return exp34;
                case 37:
                    return null;
                case 38:
                    return GetChildObject(token.Tokens[0]);
                case 39:
                    return null;
                case 40:
                    IExpBase left4 = GetChildObject(token.Tokens[0]);
                    IExpBase right = GetChildObject(token.Tokens[2]);
                    return new ExpLogicalAND(left4, right, this);
                case 41:
                    IExpBase left3 = GetChildObject(token.Tokens[0]);
                    IExpBase right2 = GetChildObject(token.Tokens[2]);
                    return new ExpLogicalOR(left3, right2, this);
                case 42:
                    return GetChildObject(token.Tokens[0]);
                case 43:
                    IExpBase condition = GetChildObject(token.Tokens[2]);
                    IExpBase exp1 = GetChildObject(token.Tokens[4]);
                    IExpBase elseExp = GetChildObject(token.Tokens[6]);
                    return new ExpIF(condition, exp1, elseExp, this);
                case 44:
                    IExpBase left5 = GetChildObject(token.Tokens[0]);
                    IExpBase right3 = GetChildObject(token.Tokens[2]);
                    return new ExpCompareGreater(left5, right3, this);
                case 45:
                    IExpBase left6 = GetChildObject(token.Tokens[0]);
                    IExpBase right4 = GetChildObject(token.Tokens[2]);
                    return new ExpCompareLess(left6, right4, this);
                case 46:
                    IExpBase left7 = GetChildObject(token.Tokens[0]);
                    IExpBase right5 = GetChildObject(token.Tokens[2]);
                    return new ExpCompareLessEql(left7, right5, this);
                case 47:
                    IExpBase left8 = GetChildObject(token.Tokens[0]);
                    IExpBase right6 = GetChildObject(token.Tokens[2]);
                    return new ExpCompareGreaterEql(left8, right6, this);
                case 48:
                    IExpBase left9 = GetChildObject(token.Tokens[0]);
                    IExpBase right7 = GetChildObject(token.Tokens[2]);
                    return new ExpCompareEqual(left9, right7, this);
                case 49:
                    IExpBase left10 = GetChildObject(token.Tokens[0]);
                    IExpBase right8 = GetChildObject(token.Tokens[2]);
                    return new ExpCompareEqual(left10, right8, this);
                case 50:
                    IExpBase left11 = GetChildObject(token.Tokens[0]);
                    IExpBase right9 = GetChildObject(token.Tokens[2]);
                    return new ExpCompareNotEqual(left11, right9, this);
                case 51:
                    return GetChildObject(token.Tokens[0]);
                case 52:
                    IExpBase left13 = GetChildObject(token.Tokens[0]);
                    IExpBase right10 = GetChildObject(token.Tokens[2]);
                    return new ExpAdd(left13, right10, this);
                case 53:
                    IExpBase left12 = GetChildObject(token.Tokens[0]);
                    IExpBase right11 = GetChildObject(token.Tokens[2]);
                    return new ExpSubtract(left12, right11, this);
                case 54:
                    return null;
                case 55:
                    return GetChildObject(token.Tokens[0]);
                case 56:
                    IExpBase left14 = GetChildObject(token.Tokens[0]);
                    IExpBase right12 = GetChildObject(token.Tokens[2]);
                    return new ExpMultiply(left14, right12, this);
                case 57:
                    IExpBase left15 = GetChildObject(token.Tokens[0]);
                    IExpBase right13 = GetChildObject(token.Tokens[2]);
                    return new ExpDivide(left15, right13, this);
                case 58:
                    return GetChildObject(token.Tokens[0]);
                case 59:
                    IExpBase left16 = GetChildObject(token.Tokens[1]);
                    return new ExpNegate(left16, this);
                case 60:
                    return GetChildObject(token.Tokens[0]);
                case 61:
                    // When the identifier names an indicator parameter, the parse returns that
                    // parameter's stored constant expression in its place, so the value is fixed
                    // in the tree. Execute caches trees by IndexInfo.Key, so later runs with the
                    // same key reuse those constants.
                    IExpBase key1 = GetChildObject(token.Tokens[0]);

                    if (key1 != null)
                    {
                        ExpStatement val;
                        ObjId objId = key1 as ObjId;
                        if (objId != null && _globalParams.TryGetValue(objId.TextValue, out val))
                        {
                            return val.Right;
                        }
                    }

                    // When no parameter matches, the child is built a second time and returned as
                    // an ordinary identifier or other value.
                    return GetChildObject(token.Tokens[0]);
                case 62:
                    IExpBase val1 = GetChildObject(token.Tokens[0]);
                    return new ExpConst(val1, this);
                case 63:
                    IExpBase idObj = GetChildObject(token.Tokens[0]);
                    return idObj;
                case 64:
                    IExpBase litObj = GetChildObject(token.Tokens[0]);
                    return litObj;
                case 65:
                    return GetChildObject(token.Tokens[1]);
                case 66:
                    return GetChildObject(token.Tokens[1]);
                case 67:
                    IExpBase indicatorObj = GetChildObject(token.Tokens[0]);
                    return indicatorObj;
                case 68:
                    IExpBase otherObj = GetChildObject(token.Tokens[0]);
                    return otherObj;
                case 69:
                    IExpBase logicalObj = GetChildObject(token.Tokens[0]);
                    return logicalObj;
                case 70:
                    IExpBase refObj = GetChildObject(token.Tokens[0]);
                    return refObj;
                case 71:
                    // A call has the method name at Tokens[0] and its arguments at Tokens[2];
                    // GetMethodValue turns the pair into the function's expression node. A null
                    // method object is returned as null.
                    IExpBase method = GetChildObject(token.Tokens[0]);
                    if (method != null)
                    {
                        IExpBase param = GetChildObject(token.Tokens[2]);
                        return GetMethodValue(method as ObjKeyMethod, param);
                    }
                    return method;
                case 72:
                    IExpBase array = GetChildObject(token.Tokens[0]);
                    IExpBase subscript = GetChildObject(token.Tokens[2]);

                    return new ExpArray(array, subscript, this);
                case 73:
                    IExpBase statisticsObj = GetChildObject(token.Tokens[0]);
                    return statisticsObj;
                case 74:
                    IExpBase blockObj = GetChildObject(token.Tokens[0]);
                    return blockObj;
                case 75:
                    // This rule builds a list of two arguments from Tokens[0] and Tokens[2], in
                    // that order.
                    ExpArguList expArgList = new ExpArguList(null, this);
                    expArgList.InsertArgument(GetChildObject(token.Tokens[0]));
                    expArgList.InsertArgument(GetChildObject(token.Tokens[ 2]));
                    return expArgList;
                case 76:
                    IExpBase drawObj = GetChildObject(token.Tokens[0]);
                    return drawObj;
                case 77:
                    IExpBase mathObj = GetChildObject(token.Tokens[0]);
                    return mathObj;
                case 78:
                    IExpBase pageMethod = GetChildObject(token.Tokens[0]);
                    return pageMethod;
                case 79:
                    IExpBase pageMethod2 = GetChildObject(token.Tokens[0]);
                    return pageMethod2;
                default:
                    // Any rule id not handled here raises RuleException, so a grammar table with
                    // new rules needs a matching case.
                    throw new RuleException("Unknown NonterminalToken encountered");
            }
        }
        #endregion

        #region 解析Token



        /// <summary>
        /// Everything returned by the two builders is cast to IExpBase, so a builder that returned
        /// another type would throw InvalidCastException here; null passes through.
        /// </summary>
        private IExpBase GetChildObject(Token token)
        {
            return (IExpBase)GetObjectCommon(token);
        }

        /// <summary>
        /// Turns the statements of a list into output entries. Draw, output and if/else statements
        /// are kept as they are, and every other statement is wrapped in an unnamed ExpOutput. A
        /// return statement stops the scan. For statements A (plain), D (draw) and B (plain), the
        /// entries are [Out(A), D, Out(B)], and the result is [D, Out(B)].
        /// </summary>
        private List<IExpBase> GetChildList(ExpStmList stmlist)
        {
            List<IExpBase> linesOutputBaseList = new List<IExpBase>();
            if (stmlist == null)
            {
                return linesOutputBaseList;
            }
            bool forceIsWork = false;

            List<IExpBase> expListTemp;
            foreach (IExpBase stm in stmlist.Items)
            {
                if (stm is IExpFDraw || stm is ExpOutput || stm is ExpIFELSE)
                {
                    linesOutputBaseList.Add(stm);
                }
                else
                {
                    if (stm is ExpReturn) //有return语句，则直接输出此次计算结果
                    {
                        // The return's operand (its Left) becomes the output, and the statements
                        // after it are not scanned.
                        linesOutputBaseList.Add(new ExpOutput(stm, stm.Left, this));
                        break;
                    }

                    ExpOutput expOutput = new ExpOutput(null, stm, this);
                    linesOutputBaseList.Add(expOutput);
                }

                // The flag is read from the original statement, not from its wrapper. Forced draw
                // statements do not count.
                if (stm.ForceOutput && stm.ExpType != EnumExpType.DRAW)
                {
                    forceIsWork = true;
                }
            }

            expListTemp = new List<IExpBase>();

            // The result always starts with the draw entries. When some non-draw statement was
            // forced, every ExpOutput entry is removed and the entries that remain are appended;
            // otherwise only the final entry is appended.
            expListTemp.AddRange(linesOutputBaseList.Where(t => t is IExpFDraw).ToList());
            if (forceIsWork)
            {
                linesOutputBaseList.RemoveAll(t => t is ExpOutput);
                expListTemp.AddRange(linesOutputBaseList);
            }
            else
            {
                expListTemp.Add(linesOutputBaseList.LastOrDefault());
            }

            return expListTemp;


        }


        #endregion

        #region   Curstock
 
        /// <summary>
        /// 当前行情数据
        /// </summary>
        internal SecQuote CurSecQuote
        {
            // CurDataCache must be set before this is read. A null Quote keeps the previous quote,
            // so a formula still reads the last known values between updates.
            get
            {
                if (CurDataCache.Quote != null)
                {
                    _curSecQuote = CurDataCache.Quote;
                }
                return _curSecQuote;
            }
        }

        /// <summary>
        /// 当前指数行情数据
        /// </summary>
        private SecQuote CurIndexSecQuote
        {
            // Unlike CurSecQuote, this tolerates a null IndexDataCache and returns the stored
            // fallback quote.
            get
            {
                if (IndexDataCache != null && IndexDataCache.Quote != null)
                {
                    _curIndexSecQuote = IndexDataCache.Quote;
                }
                return _curIndexSecQuote;
            }
        }

        /// <summary>
        /// The current security's data cache, under the names the expression classes use for it.
        /// </summary>
        internal IStockDataCache ChartDataProvider => CurDataCache;

        /// <summary>
        /// Another name for the current security's cache, the same object as ChartDataProvider.
        /// </summary>
        internal IStockDataCache StockMath => CurDataCache;

        /// <summary>
        /// The current security's quote.
        /// </summary>
        internal SecQuote GetMarketDataInfo() => CurSecQuote;

        /// <summary>
        /// The expression a formula variable was last computed by (as cached under its name), or null.
        /// </summary>
        internal IExpBase GetVariableExp(string name) => GetMidResultExp(name);
        #endregion
        #region  Curkline
        /// <summary>
        /// 当前K线数据
        /// </summary>
        public List<StockItem> DataSource { get; private set; }
        #endregion

        #region 指数
        /// <summary>
        /// The index's data cache. KLineTypeParam takes it from CurDataCache.IndexStockData and
        /// asks it to load the same period's bars as the security. Code that uses it checks it for
        /// null.
        /// </summary>
        public IStockDataCache IndexDataCache;

        /// <summary>
        /// Set in CalculateKLine on each Execute. UpdateLineInfo returns early while it is null,
        /// and Dispose uses its key to drop the cached tree.
        /// </summary>
        public IndexInfo IndexInfo { get; private set; }
        #endregion

        /// <summary>
        /// Keeps the last successful group between runs. A later run that fails in parsing or
        /// evaluation returns this older group in its error response.
        /// </summary>
        public ChartLineGroup Result { get; private set; }

        #region 计算一个周期的技术指标参数
        /// <summary>
        /// Resets the per-run state before a formula is parsed or evaluated: the palette counter,
        /// cached intermediate results and parameters. It then loads the indicator's parameters as
        /// name-to-constant statements. Two parameters with the same name make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        void CalculateKLine(List<StockItem> source, IndexInfo indexInfo)
        {
            LineIndex = 0;
            _curKLineGroupResult.Clear();
            _globalParams.Clear();
            DataSource = source;
            IndexInfo = indexInfo;

            if(IndexInfo!=null&&IndexInfo.Params != null && IndexInfo.Params.Count > 0)
            {
                foreach (var param in IndexInfo.Params)
                {
                    _globalParams.Add(param.Name, new ExpStatement(ValueFactory.CreateValue(param.Name, this),
                            new ExpConst(ValueFactory.CreateValue(param.Value), this), this));
                }
            }

        }
        #endregion

        /// <summary>
        /// 当前计算的K线类型
        /// </summary>
        public E_K_LINE_TYPE KLineType = E_K_LINE_TYPE.Invalid;


        /// <summary>
        /// 更新当前数据所属的股票代码
        /// </summary>
        /// <param name="secCode"></param>
        public void UpdateSecCode(string secCode)
        { 
            // Must be called before Execute, because KLineTypeParam looks up the data cache under
            // this code.
            _curSecCode = secCode;
        }

        /// <summary>
        /// 改变时间参数 为 周期设置对应的 参数
        /// </summary>
        void KLineTypeParam(IndexInfo indexInfo, E_K_LINE_TYPE kLineType, E_MULTI_DAY_TIME multiType)
        {
            // KLineType is left Invalid, which selects the one-minute intraday path below, when
            // the indicator's own period is Invalid, or when it is −1 and the requested type is
            // also Invalid. Otherwise the requested type is used.
            if (indexInfo.IndexPeriod == E_K_LINE_TYPE.Invalid || ((int)indexInfo.IndexPeriod == -1 && kLineType==E_K_LINE_TYPE.Invalid))
            {
                KLineType = E_K_LINE_TYPE.Invalid;　//不修改 当前周期，（当前周期为多周期时，也可以绘制单周期的 图形，因此 应保持原周期计算）
            }
            else
            {
                KLineType = kLineType;
            }

            // The container's IDataCache is indexed by the code set through UpdateSecCode; both
            // the security's cache and its index cache come from here.
            CurDataCache = ContainerContext.Get<IDataCache>(null)[_curSecCode];

            IndexDataCache = CurDataCache.IndexStockData;

            DateTime curDateTime = DateTime.Now;
            double lastClose = 0;

            CurDataCache.GetChartDataLoader(E_K_LINE_TYPE.Day,E_RESTORATION_TYPE.Forwards);
            
            if (KLineType == E_K_LINE_TYPE.Invalid)
            {
                // The default multi-day setting takes the one-minute bars as loaded and later
                // keeps only one day's bars. Other settings ensure a number of days' worth of bars
                // is loaded.
                if(multiType == E_MULTI_DAY_TIME.Deflaut)
                {
                    DataSource = CurDataCache.GetChartDataLoader(E_K_LINE_TYPE.OneMinutes, E_RESTORATION_TYPE.Forwards).Data;
                    if (IndexDataCache != null)
                        IndexDataCache.GetChartDataLoader(E_K_LINE_TYPE.OneMinutes, E_RESTORATION_TYPE.Forwards);
                }
                else
                {
                    // With multiType converting to 2, count is 3 × 241 = 723. LoadData is called
                    // only when fewer bars than that are present, and all of the loader's bars are
                    // then used.
                    int count = ((int)multiType + 1) * 241;//一天241根一分钟K线

                   var chartDataLoader= CurDataCache.GetChartDataLoader(E_K_LINE_TYPE.OneMinutes, E_RESTORATION_TYPE.Forwards);

                    if (chartDataLoader.Data.Count<count)
                    {
                        chartDataLoader.LoadData(count);
                    }


                    DataSource = chartDataLoader.Data;
                    if(IndexDataCache!=null)
                    IndexDataCache.GetChartDataLoader(E_K_LINE_TYPE.OneMinutes, E_RESTORATION_TYPE.Forwards);
                }


                // The date and last close come from the loader's current quote when it has one.
                // Otherwise they come from the last bar. If neither exists they stay at
                // DateTime.Now and 0.
                var curQuote=CurDataCache.GetChartDataLoader(E_K_LINE_TYPE.OneMinutes, E_RESTORATION_TYPE.Forwards).CurrentQuote;
                if (curQuote!=null)
                {
                    curDateTime = DateTimeUtil.GetDateTime(curQuote.iTime);
                    lastClose = curQuote.fClose;
                }
                else
                {
                    var item= DataSource.LastOrDefault();
                    if (item != null)
                    {
                        curDateTime = item.Date;
                        lastClose = item.Value;
                    }
                 
                }          

                if (multiType == E_MULTI_DAY_TIME.Deflaut)
                {
                    // Keeps only the bars dated the same calendar day as curDateTime, comparing
                    // year, month and day.
                    DataSource = DataSource.Where(item => item.Date.Year == curDateTime.Year &&
                        item.Date.Month == curDateTime.Month &&
                        item.Date.Day == curDateTime.Day).ToList();
                }
            }
            else
            {
                // For a real period, the bars are that period's forward-adjusted data, and the
                // index cache is asked to load the same period.
                DataSource = CurDataCache.GetChartDataLoader(kLineType, E_RESTORATION_TYPE.Forwards).Data;
                if (IndexDataCache != null)
                    IndexDataCache.GetChartDataLoader(kLineType, E_RESTORATION_TYPE.Forwards);
          
            }

            if (KLineType == E_K_LINE_TYPE.Invalid)
            {
                // An intraday run with no bars still gets one point: 09:30 on curDateTime's date,
                // valued at lastClose. This gives the evaluation at least one bar to work on.
                if (DataSource == null || DataSource.Count == 0)
                {
                    //追加最后一个行情的数据点
                    StockItem item = new StockItem();
                    item.Date = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, 9, 30, 0);

                    item.Value = lastClose;
                    DataSource = new List<StockItem> { item };
                }
            }
        }

        #region 进行解析分析

        /// <summary>
        /// 执行计算技术指标公式（不需再输入指标代码，只需其他已知参数）
        /// </summary>
        /// <param name="indexInfo">技术指标</param>
        /// <param name="kLineType">KLine周期类型</param>
        /// <param name="multiType">MultiDay多日线类型</param>
        /// <returns>计算结果,ChartLineGroup对象类型</returns>
        public Response<ChartLineGroup> Execute(IndexInfo indexInfo, E_K_LINE_TYPE kLineType = E_K_LINE_TYPE.Day,
            E_MULTI_DAY_TIME multiType = E_MULTI_DAY_TIME.Deflaut)
        {
            // Empty formula text is rejected before any data loading. After that come
            // KLineTypeParam, which picks the period and loads the bars, and CalculateKLine, which
            // resets state and loads parameters; they must run in this order before parsing. Then
            // the cached or freshly parsed tree is evaluated, and the resulting lines are
            // post-processed.
            _errorCode = FormulaParserErrorCode.NoError;
            _errorMessage = string.Empty;

            if (indexInfo == null || string.IsNullOrEmpty(indexInfo.Content))
            {
                _errorMessage += "技术指标为空.";
                LANBENOR.Utility.LoggerHelper.Logger.Warn(string.Format("Empty formula exception: {0}!Message:{1}",
               _errorCode, _errorMessage));

                return new Response<ChartLineGroup>(null, (int)FormulaParserErrorCode.EmptyFormula,
                   _errorMessage);
            }
            KLineTypeParam(indexInfo, kLineType, multiType);
            // DataSource was just set by KLineTypeParam and is passed back unchanged. What this
            // call adds is the state reset and the parameter load, which must come before parsing
            // because rule 61 reads _globalParams.
            CalculateKLine(DataSource, indexInfo);

            Response<ChartLineGroup> response;

            // Trees are cached by the indicator's key, so a formula is parsed only once until
            // Dispose removes its entry.
            IExpBase root = FormulaParserCacheManager.GetExp(IndexInfo.Key);

            if (root == null)
            {
                try
                {
                    // Parse errors fire OnTokenErr or OnParseErr during this call and record their
                    // code and message. Exceptions from building the tree land in the catch below.
                    NonterminalToken token = _lalrParser.Parse(indexInfo.Content);
                    root = GetChildObject(token);

                    FormulaParserCacheManager.AddExpCache(IndexInfo.Key, root);

                }
                catch (Exception ex)
                {
                    _errorCode = FormulaParserErrorCode.CustomError;
                    LANBENOR.Utility.LoggerHelper.Logger.Warn(string.Format("Parse exception: {0}!Message:{1}",
                _errorCode, _errorMessage));
                    // The response carries Result from the previous successful run, or null,
                    // together with the exception text; the recorded parse message only goes to
                    // the log.
                    response = new Response<ChartLineGroup>(Result, (int)_errorCode,
                        ex.Message);
                    return response;
                }
            }
			else 
			{
                _curKLineGroupResult.Clear ();
                // A cached tree can hold values computed in an earlier run, so it is reset before
                // it is evaluated again.
                root.ResetCache ();
			}

            if (root != null)
            {
                try
                {
                    _root = root;

                    ChartLineGroup cLine = CalculateEng(_root);
                    Result = cLine;
                }
                catch (Exception ex)
                {
                    _errorCode = FormulaParserErrorCode.CustomError;
                    LANBENOR.Utility.LoggerHelper.Logger.Warn(string.Format("Execute exception: {0}!Message:{1}",
                    _errorCode, _errorMessage));


                    response = new Response<ChartLineGroup>(Result, (int)_errorCode, ex.Message);
                    return response;
                }
                finally
                {
                    // Resetting after evaluation, whether it succeeded or failed, leaves no
                    // computed values in a tree that stays in the shared cache.
                    _root.ResetCache();
                }
            }
            else
            {
                _root = null;

                Result = null;
            }

            // A null tree or a null group from CalculateEng ends here with CustomError, whatever
            // code the parse handlers had recorded.
            if (Result == null)
            {
                _errorCode = FormulaParserErrorCode.CustomError;
                LANBENOR.Utility.LoggerHelper.Logger.Warn(string.Format("Execute exception: {0}!Message:{1}",
		                _errorCode, _errorMessage));
                return new Response<ChartLineGroup>(Result,
                     (int)_errorCode, "执行指标数据流为null.");
            }

            //指标连线的属性都用指标设置中的
            if (Result.Lines.Any(t => t.LineName == "*"))
            {

                // Lines named "*" are moved to the end, and the two groups keep their own order:
                // [*, MA5, *, MA10] becomes [MA5, MA10, *, *].
                var result = new List<ChartLine>();
                result.AddRange(Result.Lines.Where(t => t.LineName != "*").ToList());
                result.AddRange(Result.Lines.Where(t => t.LineName == "*").ToList());

                Result.Lines = result;

            }




            Result.Cycle = IndexInfo?.GetParamtersCycleName();
            return new Response<ChartLineGroup>(Result, 0, 0);

        }

        #region 解析扩展属性行情值

        /// <summary>
        /// Returns one field of the current quote, or of the index quote, boxed for the extra-data
        /// keyword nodes. Keywords with no case return null.
        /// </summary>
        public object GetQuoteValue(EnumExtraDataKeyword keyword)
        {
            switch (keyword)
            {
                case EnumExtraDataKeyword.sSecCode:
                    return CurSecQuote.StockCode;
                case EnumExtraDataKeyword.fSyl:

                    // For fSyl, this returns a security-type code rather than a quote field: 0 for
                    // unknown and stock, 2 for fund, 3 for index, 4 for futures. Any other type
                    // gives 1 when CheckABType succeeds, and 0 otherwise.
                    switch (CurSecQuote.StockType)
                    {
                        case E_SEC_TYPE.Unknown:
                            return 0; //数据是 股票
                        case E_SEC_TYPE.STOCK:
                            return 0; //数据是 股票
                        case E_SEC_TYPE.FUND:
                            return 2; //数据是基金
                        case E_SEC_TYPE.INDEX:
                            return 3;
                        case E_SEC_TYPE.FUTURES:
                            return 4; //数据是股指
                        default:
                            if (CurSecQuote.CheckABType())
                            {
                                return 1;
                            }
                            return 0;
                    }
                case EnumExtraDataKeyword.lInside:
                    return CurSecQuote.lInside;
                case EnumExtraDataKeyword.lOutside:
                    return CurSecQuote.lOutside;
                case EnumExtraDataKeyword.fAmout:
                    return CurSecQuote.fAmout;
				case EnumExtraDataKeyword.MarketNo:	
					return (int)CurSecQuote.MarketNo;
                case EnumExtraDataKeyword.fNow:
                    return CurSecQuote.fNow;
                case EnumExtraDataKeyword.lNowVolume:
                    return CurSecQuote.lNowVolume;
                case EnumExtraDataKeyword.fClose:
                    return CurSecQuote.fClose;
                case EnumExtraDataKeyword.sSecName:
                    return CurSecQuote.sSecName;
                case EnumExtraDataKeyword.iTime:
                    return CurSecQuote.iTime;

                case EnumExtraDataKeyword.lVolume:
                    return CurSecQuote.lVolume;
                case EnumExtraDataKeyword.fCapitalization:
                    // fLtg is multiplied by 10000 as a float; qh_gjgdqhfdd and qh_stgjgdqhfdd1
                    // below return the same product.
                    return CurSecQuote.fLtg * 10000F;

                case EnumExtraDataKeyword.MinchangeunitDecimal:
                    // This is 0.1 raised to iTpFlag: an iTpFlag of 2 gives 0.01 and 3 gives 0.001.
                    return CurSecQuote == null ? 0.01 : Math.Pow(0.1, CurSecQuote.iTpFlag);
                case EnumExtraDataKeyword.RestoreType:
                    return (int)CurDataCache.Restoration;

                case EnumExtraDataKeyword.fBidPrice1:
                    // The ten bid and ask levels are read by fixed index, so each of these arrays
                    // must hold at least ten entries or the read throws IndexOutOfRangeException.
                    return CurSecQuote.vBuyp[0];
                case EnumExtraDataKeyword.fBidPrice2:
                    return CurSecQuote.vBuyp[1];
                case EnumExtraDataKeyword.fBidPrice3:
                    return CurSecQuote.vBuyp[2];
                case EnumExtraDataKeyword.fBidPrice4:
                    return CurSecQuote.vBuyp[3];
                case EnumExtraDataKeyword.fBidPrice5:
                    return CurSecQuote.vBuyp[4];
                case EnumExtraDataKeyword.fBidPrice6:
                    return CurSecQuote.vBuyp[5];
                case EnumExtraDataKeyword.fBidPrice7:
                    return CurSecQuote.vBuyp[6];
                case EnumExtraDataKeyword.fBidPrice8:
                    return CurSecQuote.vBuyp[7];
                case EnumExtraDataKeyword.fBidPrice9:
                    return CurSecQuote.vBuyp[8];
                case EnumExtraDataKeyword.fBidPrice10:
                    return CurSecQuote.vBuyp[9];
                case EnumExtraDataKeyword.fAskPrice1:
                    return CurSecQuote.vSellp[0];
                case EnumExtraDataKeyword.fAskPrice2:
                    return CurSecQuote.vSellp[1];
                case EnumExtraDataKeyword.fAskPrice3:
                    return CurSecQuote.vSellp[2];
                case EnumExtraDataKeyword.fAskPrice4:
                    return CurSecQuote.vSellp[3];
                case EnumExtraDataKeyword.fAskPrice5:
                    return CurSecQuote.vSellp[4];
                case EnumExtraDataKeyword.fAskPrice6:
                    return CurSecQuote.vSellp[5];
                case EnumExtraDataKeyword.fAskPrice7:
                    return CurSecQuote.vSellp[6];
                case EnumExtraDataKeyword.fAskPrice8:
                    return CurSecQuote.vSellp[7];
                case EnumExtraDataKeyword.fAskPrice9:
                    return CurSecQuote.vSellp[8];
                case EnumExtraDataKeyword.fAskPrice10:
                    return CurSecQuote.vSellp[9];

                case EnumExtraDataKeyword.fBidVol1:
                    return CurSecQuote.vBuyv[0];
                case EnumExtraDataKeyword.fBidVol2:
                    return CurSecQuote.vBuyv[1];
                case EnumExtraDataKeyword.fBidVol3:
                    return CurSecQuote.vBuyv[2];
                case EnumExtraDataKeyword.fBidVol4:
                    return CurSecQuote.vBuyv[3];
                case EnumExtraDataKeyword.fBidVol5:
                    return CurSecQuote.vBuyv[4];
                case EnumExtraDataKeyword.fBidVol6:
                    return CurSecQuote.vBuyv[5];
                case EnumExtraDataKeyword.fBidVol7:
                    return CurSecQuote.vBuyv[6];
                case EnumExtraDataKeyword.fBidVol8:
                    return CurSecQuote.vBuyv[7];
                case EnumExtraDataKeyword.fBidVol9:
                    return CurSecQuote.vBuyv[8];
                case EnumExtraDataKeyword.fBidVol10:
                    return CurSecQuote.vBuyv[9];
                case EnumExtraDataKeyword.fAskVol1:
                    return CurSecQuote.vSellv[0];
                case EnumExtraDataKeyword.fAskVol2:
                    return CurSecQuote.vSellv[1];
                case EnumExtraDataKeyword.fAskVol3:
                    return CurSecQuote.vSellv[2];
                case EnumExtraDataKeyword.fAskVol4:
                    return CurSecQuote.vSellv[3];
                case EnumExtraDataKeyword.fAskVol5:
                    return CurSecQuote.vSellv[4];
                case EnumExtraDataKeyword.fAskVol6:
                    return CurSecQuote.vSellv[5];
                case EnumExtraDataKeyword.fAskVol7:
                    return CurSecQuote.vSellv[6];
                case EnumExtraDataKeyword.fAskVol8:
                    return CurSecQuote.vSellv[7];
                case EnumExtraDataKeyword.fAskVol9:
                    return CurSecQuote.vSellv[8];
                case EnumExtraDataKeyword.fAskVol10:
                    return CurSecQuote.vSellv[9];
                case EnumExtraDataKeyword.lBitB:
                case EnumExtraDataKeyword.lBuyOrderVol:
                    // The buy (sell) order volume is the sum of the bid (ask) volumes over the
                    // levels the quote holds at its quote level.
                    return CurSecQuote.vBuyv?.Sum();
                case EnumExtraDataKeyword.lBitS:
                case EnumExtraDataKeyword.lSellOrderVol:
                    // Like the buy side, a null array gives a boxed null rather than 0.
                    return CurSecQuote.vSellv?.Sum();
                case EnumExtraDataKeyword.iTotalBidVol:
                    // These totals and counts come from the index quote, not from the security's
                    // own quote; a missing stOtherData gives null.
                    return CurIndexSecQuote.stOtherData?.lTotalBidVol;
                case EnumExtraDataKeyword.iTotalOfferVol:
                    return CurIndexSecQuote.stOtherData?.lTotalOfferVol;

                case EnumExtraDataKeyword.iDownnum: //下跌家数
                    return CurIndexSecQuote.iDownnum;
                case EnumExtraDataKeyword.iDownLimitNum: //跌停家数
                    return CurIndexSecQuote.stOtherData?.iDownLimitNum;
                case EnumExtraDataKeyword.iUpnum: //上涨家数
                    return CurIndexSecQuote.iUpnum;
                case EnumExtraDataKeyword.iUpLimitNum: //涨停家数
                    return CurIndexSecQuote.stOtherData?.iUpLimitNum;
                case EnumExtraDataKeyword.fCirculationmarketvalue: //流通市值
                    return CurIndexSecQuote.fCirculationmarketvalue;

                case EnumExtraDataKeyword.qh_gjgdqhfdd:
                case EnumExtraDataKeyword.qh_stgjgdqhfdd1:
                    return CurSecQuote.fLtg * 10000F;
                case EnumExtraDataKeyword.qh_dqyear:
                case EnumExtraDataKeyword.Year:
                    // The date is moved back 1900 years and then read as a yyyyMMdd number:
                    // 2024-03-05 becomes 0124-03-05, which formats as "01240305" and converts to
                    // 1240305.
                    DateTime dtm = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    dtm = dtm.AddYears(-1900);
                    return Convert.ToInt32(dtm.ToString("yyyyMMdd"));

                case EnumExtraDataKeyword.Day:
                    var dtmD = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    return dtmD.Day;

                // Gives trading minutes since 09:30 on the quote's date, leaving out 11:30 to
                // 13:00. 10:00 gives 30, any time in the midday gap gives 120, 14:00 gives 270 −
                // 90 = 180, and times before 09:30 give 0.
                case EnumExtraDataKeyword.Minute:
                    var dtmMin = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    var dayTime = DateTimeUtil.GetDayTime(dtmMin, 9, 30, 0);
                    var dayTime1 = DateTimeUtil.GetDayTime(dtmMin, 11, 30, 0);
                    var dayTime11 = DateTimeUtil.GetDayTime(dtmMin, 13, 0, 0);
                    TimeSpan timeNow = new TimeSpan();
                    if (dtmMin <= dayTime1)
                    {
                        timeNow = dtmMin - dayTime;
                    }
                    else if (dtmMin > dayTime1 && dtmMin < dayTime11)
                    {
                        timeNow = dayTime1 - dayTime;
                    }
                    else if (dtmMin >= dayTime11)
                    {
                        timeNow = dtmMin - dayTime - (dayTime11 - dayTime1);
                    }

                    Int32 minute = (int)timeNow.TotalMinutes;
                    if (minute < 0)
                    {
                        minute = 0;
                    }
                    return minute;
                case EnumExtraDataKeyword.Hour:

                    // Hour and Second return 0 for one-minute, five-minute, day, week and month
                    // periods. Other periods, including the Invalid intraday case, read the real
                    // value from the quote time.
                    if (KLineType == E_K_LINE_TYPE.Min1 ||
                        KLineType == E_K_LINE_TYPE.Min5 ||
                        KLineType == E_K_LINE_TYPE.Day ||
                        KLineType == E_K_LINE_TYPE.Month || 
                        KLineType == E_K_LINE_TYPE.Week)
                    {
                        return 0;
                    }

                    var dtmH = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    return dtmH.Hour;


                case EnumExtraDataKeyword.Second:

                    if (KLineType == E_K_LINE_TYPE.Min1 ||
                        KLineType == E_K_LINE_TYPE.Min5 ||
                        KLineType == E_K_LINE_TYPE.Day ||
                        KLineType == E_K_LINE_TYPE.Month || 
                        KLineType == E_K_LINE_TYPE.Week)
                    {
                        return 0;
                    }

                    var dtmS = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    return dtmS.Second;

                case EnumExtraDataKeyword.Month:
                    var dtm2 = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    return dtm2.Month;

                case EnumExtraDataKeyword.Period:
                    // Translates the period into a number: MultiDay 1, Min1 2, Min5 3, Day 4, Week
                    // 5, Month 6, Year 7, ThousandTransaction 10, TransactionRecord 11. TickQueue,
                    // MinuteIndex and Invalid give 0, and any unlisted period keeps the starting
                    // 4.
                    Int32 kLineType=4;
                    #region  计算枚举类型

                    switch (KLineType)
                    {
                        case E_K_LINE_TYPE.MultiDay:
                            kLineType = 1;
                            break;
                        case E_K_LINE_TYPE.Min1:
                            kLineType = 2;
                            break;
                        case E_K_LINE_TYPE.Min5:
                            kLineType = 3;
                            break;
                        case E_K_LINE_TYPE.Day:
                            kLineType = 4;
                            break;
                        case E_K_LINE_TYPE.Week:
                            kLineType = 5;
                            break;
                        case E_K_LINE_TYPE.Month:
                            kLineType = 6;
                            break;
                        case E_K_LINE_TYPE.Year:
                            kLineType = 7;
                            break;
                        case E_K_LINE_TYPE.TickQueue:
                            kLineType = 0;
                            break;
                        case E_K_LINE_TYPE.TransactionRecord:
                            kLineType = 11;
                            break;
                        case E_K_LINE_TYPE.ThousandTransaction:
                            kLineType = 10;
                            break;
                        case E_K_LINE_TYPE.MinuteIndex:
                            kLineType = 0;
                            break;
                        case E_K_LINE_TYPE.Invalid:
                            kLineType = 0;
                            break;
                        default:
                            break;
                    }

                    #endregion

                    return kLineType;
                case EnumExtraDataKeyword.Week:
                    var dtmW = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    var week = dtmW.DayOfWeek;
                    // DayOfWeek numbers Sunday as 0, so this remaps it to 7, giving Monday 1
                    // through Sunday 7.
                    return week == DayOfWeek.Sunday ? 7 : (int)week;

                case EnumExtraDataKeyword.YearNoZero:
                    var dtm3 = DateTimeUtil.GetDateTime(CurSecQuote.iTime);
                    return dtm3.Year;

                case EnumExtraDataKeyword.gh_Retmin:
                    // gh_Retmin is always the constant 241, the same per-day bar count used when
                    // loading multi-day data.
                    return 241;
                case EnumExtraDataKeyword.gh_Group:
                    return this.GetBlockCount();
                default:
                    return null;

            }

        }
        #endregion

        #region 扩展方法

        /// <summary>
        /// Sends a function call to the builder for its symbol group; a symbol outside these groups
        /// gives null, which rule 71 returns as the call's value.
        /// </summary>
        private IExpBase GetMethodValue(ObjKeyMethod key, IExpBase param)
        {
            switch (key.Symbol)
            {
                case SymbolConstants.SYMBOL_OTHERMETHODS:
                    return GetOtherMethod(key.TextValue, param);
                case SymbolConstants.SYMBOL_LOGICALMETHODS:
                    return GetLogicalMethod(key.TextValue, param);
                case SymbolConstants.SYMBOL_REFMETHODS:
                    return GetRefMethod(key.TextValue, param);
                case SymbolConstants.SYMBOL_MATHMETHODS:
                    return GetMathMethod(key.TextValue, param);
                case SymbolConstants.SYMBOL_STATISTICSMETHODS:
                    return GetStatisticsMethod(key.TextValue, param);
                case SymbolConstants.SYMBOL_INDICATORMETHODS:
                    return GetIndicatorMethod(key.TextValue, param);
                case SymbolConstants.SYMBOL_BLOCKMETHODS:
                    return GetBlockMethod(key.TextValue, param);
                case SymbolConstants.SYMBOL_DRAWMETHODS:
                    return GetDrawMethod(key.TextValue, param);
                default:
                    return null;
            }
        }

        //其它方法
        private IExpBase GetOtherMethod(String method, IExpBase arg)
        {
            // Each method builder below follows the same pattern. An argument list is analysed and
            // indexed; a single argument is passed whole as arg, and parms stays null. The name is
            // matched with Enum.TryParse, which is case-sensitive and also accepts numeric
            // strings, and an unknown name yields null.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
            }

            EnumOtherMethod outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumOtherMethod.FORMATTIME:
                        return new ExpFORMATTIME(arg, this);
                    case EnumOtherMethod.SUBSAMEDAY:
                        return new ExpSUBSAMEDAY(arg, this);
                    case EnumOtherMethod.ISNULL:
                        return new ExpISNULL(arg, this);
                    case EnumOtherMethod.DFS:
                        return new ExpFinance(arg, this);

                    case EnumOtherMethod.INDEXDATA:
                        // INDEXDATA takes two or three arguments; with two, the third is passed as
                        // null.
                        if (parms.Count > 2)
                        {
                            return new ExpINDEXDATA(parms[0], parms[1], parms[2], this);
                        }
                        return new ExpINDEXDATA(parms[0], parms[1], null, this);
                    default:
                        break;
                }
            }
            return null;
        }

        //数学函数
        private IExpBase GetMathMethod(String method, IExpBase arg)
        {
            // Functions of one argument receive arg itself. Two- and three-argument functions
            // index parms, so they need an argument list.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
            }

            EnumMathMethod outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumMathMethod.ABS:
                        return new ExpABS(arg, this);
                    case EnumMathMethod.MAX:
                        return new ExpMAX(parms[0], parms[1], this);
                    case EnumMathMethod.SUM:
                        return new ExpSUM(parms[0], parms[1], this);
                    case EnumMathMethod.TAN:
                        return new ExpTAN(arg, this);
                    case EnumMathMethod.SQRT:
                        return new ExpSQRT(arg, this);
                    case EnumMathMethod.SIN:
                        return new ExpSIN(arg, this);
					case EnumMathMethod.RV:
						return new ExpREVERSE(arg, this);
                    case EnumMathMethod.RAND:
                        return new ExpRAND(arg, this);
                    case EnumMathMethod.POW:
                        return new ExpPOW(parms[0], parms[1], this);
                    case EnumMathMethod.MOD:
                        return new ExpMOD(parms[0], parms[1], this);
                    case EnumMathMethod.MIN:
                        return new ExpMIN(parms[0], parms[1], this);
				case EnumMathMethod.LOG10:
						return new ExpLOG(arg, this);
                    case EnumMathMethod.LN:
                        return new ExpLN(arg, this);
                    case EnumMathMethod.INT:
                        return new ExpINTPART(arg, this);
                    case EnumMathMethod.FLOOR:
                        return new ExpFLOOR(arg, this);
                    case EnumMathMethod.EXP:
                        return new ExpEXP(arg, this);
                    case EnumMathMethod.DIV:
                        return new ExpDIV(parms[0], parms[1], this);
                    case EnumMathMethod.COS:
                        return new ExpCOS(arg, this);
                    case EnumMathMethod.CEIL:
                        return new ExpCEIL(arg, this);
                    case EnumMathMethod.ATAN:
                        return new ExpATAN(arg, this);
                    case EnumMathMethod.ASIN:
                        return new ExpASIN(arg, this);
                    case EnumMathMethod.ACOS:
                        return new ExpACOS(arg, this);
                    case EnumMathMethod.BETWEEN:
                        return new ExpBETWEEN(parms[0], parms[1], parms[2], this);
                    default:
                        break;
                }
            }
            return null;
        }

        //统计函数
        private IExpBase GetStatisticsMethod(String method, IExpBase arg)
        {
            // Every statistics function takes its arguments from parms, so each call must supply
            // an argument list.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
            }

            EnumStatisticsMethod outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumStatisticsMethod.AVEDEV:
                        return new ExpAVEDEV(parms[0], parms[1], this);
                    case EnumStatisticsMethod.CORREL:
                        return new ExpCORREL(parms[0], parms[1], parms[2], this);
                    case EnumStatisticsMethod.COVAR:
                        return new ExpCOVAR(parms[0], parms[1], parms[2], this);
                    case EnumStatisticsMethod.FORCAST:
                        return new ExpFORCAST(parms[0], parms[1], this);
                    case EnumStatisticsMethod.KURT:
                        return new ExpKURT(parms[0], parms[1], this);
                    case EnumStatisticsMethod.SKEW:
                        return new ExpSKEW(parms[0], parms[1], this);
                    case EnumStatisticsMethod.SLOPE:
                        return new ExpSLOPE(parms[0], parms[1], this);
                    case EnumStatisticsMethod.STD:
                        return new ExpSTD(parms[0], parms[1], this);
                    case EnumStatisticsMethod.STDP:
                        return new ExpSTDP(parms[0], parms[1], this);
                    case EnumStatisticsMethod.VAR:
                        return new ExpVAR(parms[0], parms[1], this);
                    case EnumStatisticsMethod.VARP:
                        return new ExpVARP(parms[0], parms[1], this);
                    default:
                        break;
                }
            }
            return null;

        }

        //技术指标函数
        private IExpBase GetIndicatorMethod(String method, IExpBase arg)
        {
            // COST and WINNER take the whole arg, SAR_S takes three arguments, and the other
            // listed names throw during parsing, which Execute reports as CustomError.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
            }

            EnumIndicatorMethod outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumIndicatorMethod.BIAS:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                       EnumIndicatorMethod.BIAS.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.COST:
                        return new ExpCOST(arg, this);
                    case EnumIndicatorMethod.DMI:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                        EnumIndicatorMethod.DMI.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.EXPMA:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                       EnumIndicatorMethod.EXPMA.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.MACD:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                     EnumIndicatorMethod.MACD.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.OBV:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                      EnumIndicatorMethod.OBV.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.SAR_S:
                        return new ExpSAR_S(parms[0], parms[1], parms[2], this);
                    case EnumIndicatorMethod.STD:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                        EnumIndicatorMethod.STD.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.SAR:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                        EnumIndicatorMethod.SAR.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.WinnersPrice:
                        throw new Exception(string.Format("Not Implement(0) for {1} !",
                      EnumIndicatorMethod.WinnersPrice.ToString(), _errorMessage));//方法类型枚举无对应
                    case EnumIndicatorMethod.WINNER:
                        return new ExpWINNER(arg, this);
                    default:
                        break;

                }
            }
            return null;
        }

        //板块函数
        private IExpBase GetBlockMethod(String method, IExpBase arg)
        {

            // BLOCKLEAD needs an argument list of sort field and property; the other block
            // functions pass arg through to their node.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
            }

            EnumBlockMethod outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumBlockMethod.BLOCKSTD:
                        return new ExpBLOCKSTD(arg, this);
                    case EnumBlockMethod.BLOCKAVG:
                        return new ExpBLOCKAVG(arg, this);
                    case EnumBlockMethod.BLOCKLEAD:
                        return new ExpBLOCKLEAD(parms[0], parms[1], this);
                    case EnumBlockMethod.BLOCKMAX:
                        return new ExpBLOCKMAX(arg, this);
                    case EnumBlockMethod.BLOCKMIN:
                        return new ExpBLOCKMIN(arg, this);
                    case EnumBlockMethod.BLOCKSUM:
                        return new ExpBLOCKSUM(arg, this);
                    case EnumBlockMethod.INBLOCK:
                        return new ExpINBLOCK(arg, this);
                    default:
                        break;
                }
            }
            return null;
        }

        //逻辑函数
        private IExpBase GetLogicalMethod(String method, IExpBase arg)
        {
            // LAST reads three arguments and NOT takes arg whole; EVERY and EXIST read two from
            // parms.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
            }

            EnumLogicalMethod outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumLogicalMethod.EVERY:
                        return new ExpEVERY(parms[0], parms[1], this);
                    case EnumLogicalMethod.EXIST:
                        return new ExpEXIST(parms[0], parms[1], this);
                    case EnumLogicalMethod.LAST:

                        return new ExpLAST(parms[0], parms[1], parms[2], this);

                    case EnumLogicalMethod.NOT:
                        return new ExpNOT(arg, this);
                    default:
                        break;
                }
            }
            return null;
        }

        //引用函数
        private IExpBase GetRefMethod(String method, IExpBase arg)
        {
            // BARSCOUNT, BARSLAST and BARSSINCE take arg whole, LONGCROSS and SMA read three
            // arguments, and the rest read two from parms.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
            }

            EnumRefMethod outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumRefMethod.CROSS:
                        return new ExpCROSS(parms[0], parms[1], this);
                    case EnumRefMethod.LONGCROSS:
                        return new ExpLONGCROSS(parms[0], parms[1], parms[2], this);
                    case EnumRefMethod.BACKSET:
                        return new ExpBACKSET(parms[0], parms[1], this);
                    case EnumRefMethod.BARSCOUNT:
                        return new ExpBARSCOUNT(arg, this);
                    case EnumRefMethod.BARSLAST:
                        return new ExpBARSLAST(arg, this);
                    case EnumRefMethod.BARSSINCE:
                        return new ExpBARSSINCE(arg, this);
                    case EnumRefMethod.COUNT:
                        return new ExpCOUNT(parms[0], parms[1], this);
                    case EnumRefMethod.DMA:
                        return new ExpDMA(parms[0], parms[1], this);
                    case EnumRefMethod.EMA:
                        return new ExpEMA(parms[0], parms[1], this);
                    case EnumRefMethod.FILTER:
                        return new ExpFILTER(parms[0], parms[1], this);
                    case EnumRefMethod.HHV:
                        return new ExpHHV(parms[0], parms[1], this);
                    case EnumRefMethod.HHVBARS:
                        return new ExpHHVBARS(parms[0], parms[1], this);

                    case EnumRefMethod.LLV:
                        return new ExpLLV(parms[0], parms[1], this);
                    case EnumRefMethod.LLVBARS:
                        return new ExpLLVBARS(parms[0], parms[1], this);

                    case EnumRefMethod.MA:
                        return new ExpMA(parms[0], parms[1], this);

                    case EnumRefMethod.REF:
                        return new ExpREF(parms[0], parms[1], this);
                    case EnumRefMethod.REFX:
                        return new ExpREFX(parms[0], parms[1], this);
                    case EnumRefMethod.SMA:
                        return new ExpSMA(parms[0], parms[1], parms[2], this);
                    case EnumRefMethod.SUMBARS:
                        return new ExpSUMBARS(parms[0], parms[1], this);
                    case EnumRefMethod.WMA:
                        return new ExpWMA(parms[0], parms[1], this);
                    case EnumRefMethod.ZTPRICE:
                        return new ExpZTPRICE(parms[0], parms[1], this);
                    case EnumRefMethod.DTPRICE:
                        return new ExpDTPRICE(parms[0], parms[1], this);
                    default:
                        break;
                }
            }
            return null;
        }

        //图形函数
        private IExpBase GetDrawMethod(String method, IExpBase arg)
        {
            // Drawing functions need an argument list: arg is never passed whole, and a call whose
            // argument is not an ExpArguList returns null.
            ExpArguList parms = null;
            ExpArguList expArguList = arg as ExpArguList;
            if (expArguList != null)
            {
                expArguList.Analyze();
                parms = expArguList;
                // Text and colour constants among the arguments are the drawing's own, not a statement's result.
                for (int i = 0; i < parms.Count; i++)
                {
                    var text = parms[i] as ValueString;
                    if (text != null && (text.ExpType == EnumExpType.StringLiteral || text.ExpType == EnumExpType.Brush))
                    {
                        text.IsDrawArgument = true;
                    }
                }
            }

            if (parms == null)
            {
                return null;
            }

            EnumFDrawType outMethod;
            if (Enum.TryParse(method, out outMethod))
            {
                switch (outMethod)
                {
                    case EnumFDrawType.Unkown:
                        return null;
                    case EnumFDrawType.BAND:
                        return new ExpFDrawBAND(parms[0], parms[1], parms[2], parms[3], this);
                    case EnumFDrawType.BMP:
                        return new ExpFDrawBMP(parms[0], parms[1], parms[2], this);
                    case EnumFDrawType.GBK:
                        return new ExpFDrawGBK(parms[0], parms[1], this);
                    case EnumFDrawType.GBKLAST:
                        return new ExpFDrawGBKLAST(parms[0], parms[1], this);
                    case EnumFDrawType.ICON:
                        return new ExpFDrawICON(parms[0], parms[1], parms[2], this);
                    case EnumFDrawType.KLINE:
                        return new ExpFDrawKLINE(parms[0], parms[1], parms[2], parms[3], this);
                    case EnumFDrawType.LINE:
                        return new ExpFDrawLINE(parms[0], parms[1], parms[2], parms[3], parms[4], this);
                    case EnumFDrawType.NULL:
                        return null;
                    case EnumFDrawType.NULLTEXT:
                        return null;
                    case EnumFDrawType.NULLTEXT_FIX:
                        return null;
                    case EnumFDrawType.NUMBER:
                        return new ExpFDrawTEXT(parms[0], parms[1], parms[2], this);
                    case EnumFDrawType.NUMBER_FIX:
                        return new ExpFDrawTEXT_FIX(parms[0], parms[1], parms[2], parms[3], parms[4], this);
                    case EnumFDrawType.TEXT:
                        return new ExpFDrawTEXT(parms[0], parms[1], parms[2], this);
                    case EnumFDrawType.TEXT_FIX:
                        return new ExpFDrawTEXT_FIX(parms[0], parms[1], parms[2], parms[3], parms[4], this);
                    case EnumFDrawType.FILLRGN:
                        // FILLRGN is padded to ten arguments with nulls, so a call with six
                        // arguments passes its six followed by four nulls.
                        List<IExpBase> fillRgnList = new List<IExpBase>(10);
                        for (int i = 0; i < 10; i++)
                        {
                            if (i < parms.Count)
                                fillRgnList.Add(parms[i]);
                            else
                                fillRgnList.Add(null);
                        }
                        return new ExpFDrawFILLRGN(fillRgnList[0],
                            fillRgnList[1], fillRgnList[2], fillRgnList[3], fillRgnList[4], fillRgnList[5],
                        fillRgnList[6], fillRgnList[7], fillRgnList[8], fillRgnList[9], this);
                    case EnumFDrawType.HORLINE:

                        return new ExpFDrawHORLINE(parms[0], parms[1], parms[2], parms[3], this);
                    case EnumFDrawType.PARTLINE:
                        //Opr valueExp, Opr color, Opr thick, Opr style,
                        //	Opr startx, Opr starty, Opr endx, Opr endy, Opr axis
                        List<IExpBase> partLineList = new List<IExpBase>(10);
                        for (int i = 0; i < 10; i++)
                        {
                            if (i < parms.Count)
                                partLineList.Add(parms[i]);
                            else
                                partLineList.Add(null);
                        }
                        return new ExpFDrawPARTLINE(partLineList[0],
                            partLineList[1], partLineList[2], partLineList[3], partLineList[4], partLineList[5],
                        partLineList[6], partLineList[7], partLineList[8], this);
                    case EnumFDrawType.POLYLINE:
                        return new ExpFDrawPOLYLINE(parms[0], parms[1], this);
                    case EnumFDrawType.SLINE:
                        return null;
                    case EnumFDrawType.STICKLINE:
                        // STICKLINE accepts four arguments, passing null for the fifth, or five.
                        if (parms.Count == 4)
                        {
                            return new ExpFDrawSTICKLINE(parms[0], parms[1], parms[2], parms[3], null, this);
                        }
                        return new ExpFDrawSTICKLINE(parms[0], parms[1], parms[2], parms[3], parms[4], this);
                    case EnumFDrawType.TIPTEXT:
                        return new ExpFDrawTIPTEXT(parms[0], parms[1], parms[2], this);
                    case EnumFDrawType.VERLINE:
                        return new ExpFDrawVERLINE(parms[0], parms[1], this);
                    case EnumFDrawType.ZIGLINE:
                        return new ExpFDrawZIGLINE(parms[0], parms[1], this);
                    default:
                        return null;
                }
            }

            // This name-based fallback is reached only when the name is not an EnumFDrawType
            // value. A name that parses but has no case above has already returned null.
            switch (method)
            {

                case "REGIONSTACK":
                    return new ExpFDrawRGB(parms[0], parms[1], parms[2], this);
           
                case "STRIP":
                    return new ExpFDrawSTRIP(parms[0], parms[1], parms[2], this);
          
            }
            return null;
        }

        #endregion

        #region 解释器虚方法重写

        /// <summary>
        /// Overwrites the message with the offending token, so only the latest token error is kept.
        /// </summary>
        private void OnTokenErr(LALRParser parser, TokenErrorEventArgs args)
        {
            _errorCode = FormulaParserErrorCode.TokenError;
            _errorMessage = "Token(" + args.Token + ") ";//错误符号
        }

        /// <summary>
        /// Adds the location, the unexpected token and the expected tokens to whatever message is
        /// already recorded.
        /// </summary>
        private void OnParseErr(LALRParser parser, ParseErrorEventArgs args)
        {
            _errorCode = FormulaParserErrorCode.ParseError;
            _errorMessage = _errorMessage + "Error: " + args.UnexpectedToken.Location.ToLocationString() + "(" +
                args.UnexpectedToken + ")" + " expecting: " + args.ExpectedTokens + " token"; //意外的符号，期望出现的符号
        }

        #endregion

        #endregion

        #region 公式执行

        /// <summary>
        /// Runs the root statements in order and collects every line they output into a new group.
        /// _lineOutput is cleared before the run, so lines from an earlier run never mix in. It is
        /// cleared again after the lines are copied out.
        /// </summary>
        private ChartLineGroup CalculateEng(IExpBase root)
        {
            ChartLineGroup chartLineGroup = new ChartLineGroup();
            if (_lineOutput == null)
            {
                _lineOutput = new OutPutLineGroup(this);
            }

            _lineOutput.Clear();

            // A statement list is analysed first and then run item by item. An if/else branch that
            // needs a return stops the remaining statements, and any other root is evaluated as a
            // single expression.
            if (root is ExpStmList) //为EXPSTMLIST类型，默认第一项为返回对象
            {
                var expImtlist = root as ExpStmList;
                expImtlist.Analyze();
                bool isBreak = false;
                List<bool?> ifelse_isOutput = null;//记录执行的那个分支是否有output
                ExpIFELSE item;
                foreach (IExpBase op in expImtlist.Items)
                {
                    if ((item = op as ExpIFELSE) != null)
                    {
                        List<ChartLine> ifelse_cachelines = null;//ifelse分支的线缓存
                        
                        this.BaseAnalyzeIFELSE(item, ref isBreak, ref ifelse_isOutput, ref ifelse_cachelines);
                        if (isBreak==true)
                            break;
                    }
                    else
                    {
                        //求解一个语句
                        AnalyzeExp(op);
                     
                    }
                }
            }
            else  //不为EXPSTMLIST类型，默认为任意表达式
            {
                AnalyzeExp(root);
            }


            FinalAnalyzeExp();


            // The lines are read out before the clear below, so the group keeps them.
            chartLineGroup.Lines = _lineOutput.GetAllOutputLines();

            _lineOutput.Clear();
            return chartLineGroup;
        }

        private void FinalAnalyzeExp()
        {

        }
        #endregion

        #region 解析绘图公式单行并输出结果



        /// <summary>
        /// Evaluates one statement over DataSource and files its lines. Draw-type outputs are filed
        /// as Draw, forced outputs as Force, and the rest as Normall. Drawing functions are filed
        /// as Draw only when they produce lines, and any other non-null expression is wrapped and
        /// filed as Normall.
        /// </summary>
        public void AnalyzeExp(IExpBase exp)
        {
            List<ChartLine> lines = null;
            var expOutput = exp as ExpOutput;
            if (expOutput != null)
            {
                lines = expOutput.GenerateLines(DataSource);
                if (expOutput.ExpType == EnumExpType.DRAW)
                {
                    //交易模拟
                    _lineOutput.AddOutPutLine(OutPutType.Draw, lines, exp);
                    return;
                }

                if (expOutput.ForceOutput)
                {
                    _lineOutput.AddOutPutLine(OutPutType.Force, lines, exp);
                    return;
                }
                _lineOutput.AddOutPutLine(OutPutType.Normall, lines, exp);
                return;

            }

            var expFDraw = exp as IExpFDraw;
            if (expFDraw != null)
            {
                // A drawing function prepares its data before its lines are generated from the
                // same bars.
                exp.BaseHandleData(DataSource);
                lines = expFDraw.GenerateLines(DataSource);
                //此处不做交易结果的结果集选择，直接输出到线集
                if (lines.IsNotNullAndEmpty())
                {
                    _lineOutput.AddOutPutLine(OutPutType.Draw, lines, exp);
                    return;
                }
                return;

            }

            var expIfelse = exp as ExpIFELSE;
            if (expIfelse != null)
            {
                List<bool?> ifelse_isOutput = null;//记录执行的那个分支是否有output
                List<ChartLine> ifelse_cachelines = null;//ifelse分支的线缓存

                // Called this way, the branch's return flag is stored in the instance field, not
                // in CalculateEng's local isBreak, so it does not stop the statements that follow.
                BaseAnalyzeIFELSE(expIfelse, ref _ifElseReturnFlag, ref ifelse_isOutput, ref ifelse_cachelines);

                return;
            }
            if (exp != null)
            {
                var expounout = new ExpOutput(null, exp, this);
                lines = expounout.GenerateLines(DataSource);
                _lineOutput.AddOutPutLine(OutPutType.Normall, lines, exp);
                return;
            }

            // Only a null statement reaches this point, since every non-null one was handled
            // above.
            throw new Exception("outputlines less then 1;");
        }

        /// <summary>
        /// BaseHandleData has to run first: it passes values through the if/else to its branch
        /// nodes, and both NeedReturn and the generated lines depend on it. A null statement is
        /// ignored.
        /// </summary>
        void BaseAnalyzeIFELSE(ExpIFELSE exp, ref bool isReturn, ref List<bool?> ifelse_isOutput, ref List<ChartLine> cachelines)
        {
            if (exp == null)
            {
                return;
            }

            exp.BaseHandleData(DataSource);//调用这个方法，让ifelse的分支来中转下值传给分支里的子结点
            // The flag is copied out before the lines are generated, and CalculateEng stops the
            // remaining statements when it is true.
            isReturn = exp.NeedReturn; 
            List<OutputLine> outputs = exp.GenerateLines(DataSource);//ifelse输出必须为output

            if (outputs.IsNotNullAndEmpty())
            {
                outputs.ForEach(t => AddOutputLine(t));
            }

        }
        #endregion
        private void AddOutputLine(OutputLine line)
        {
            _lineOutput.AddOutPutLine(line);
        }
        /// <summary>
        /// Intermediate results of the current run, keyed by variable name. CalculateKLine clears
        /// it per run, and Execute clears it again before reusing a cached tree.
        /// </summary>
        internal Dictionary<string, IExpBase> _curKLineGroupResult;



        #region 缓存相关

        /// <summary>
        /// Adds the entry or replaces an existing one under the same key, so the last statement to
        /// store a name wins.
        /// </summary>
        public void UpdateMidResultCache(string dataKey, IExpBase dataCache)
        {
            if (_curKLineGroupResult.ContainsKey(dataKey))
            {
                _curKLineGroupResult[dataKey] = dataCache;
            }
            else
            {
                _curKLineGroupResult.Add(dataKey, dataCache);
            }
       
        }

        /// <summary>
        /// Returns true and sets exp when a result is cached under dataKey. Otherwise exp is set to
        /// null and false is returned.
        /// </summary>
        public bool GetMidResult(string dataKey, ref IExpBase exp)
        {
            exp = this.GetMidResultExp(dataKey);

            if (exp != null)
            {
                return true;
            }
            return false;

        }


        /// <summary>
        /// Fills in a line's name, brush, type and width from the indicator's stored line settings,
        /// or from hard-coded values when given. It does nothing while the line or IndexInfo is
        /// null.
        /// </summary>
        public void UpdateLineInfo(ref ChartLine chartLine, HardCodeLineInfo hardCodeLineInfo = null)
        {
            if (chartLine == null || IndexInfo == null)
            {
                return;
            }

            //加载linebrush和line默认设置
            string linename = FormulaChineseManager.GetChineseName(chartLine.LineName);
            // The line is renamed through FormulaChineseManager before the settings are looked up,
            // so the settings are keyed by the renamed name.
            chartLine.LineName = linename;
            Brush lineBrush = null;
            EnumFDrawType lineType = EnumFDrawType.SLINE;
            double lineThick = 1.0;

            // The first line of a name without a stored setting registers a palette brush under it
            // and advances LineIndex, so that name gets the same colour when it is looked up
            // again.
            if (IndexInfo.ContainLineDefaultSetting(linename) ==false )
            {
                Brush newlineBrush = DefaultColor.GetBrush(LineIndex);
                LineIndex ++;
                IndexInfo.UpdateDefaultLineSetting(chartLine, newlineBrush);

            }



            // Hard-coded values take precedence over the settings. The stored setting's colour is
            // used only when no hard-coded brush is given.
            if (hardCodeLineInfo != null)
            {
                lineBrush = hardCodeLineInfo.HardCodeLineBrush;
                lineType = hardCodeLineInfo.HardCodeLineType;
                lineThick = hardCodeLineInfo.HardCodeLineThick;
                if (lineBrush == null)
                {
                    //防止颜色是空的
                    IndexLine chartLineSetting0 = IndexInfo.GetCurrentLineSettings(linename);
                    if (chartLineSetting0 != null)
                    {
                        chartLine.LineColor = chartLineSetting0.LineColor;
                        lineBrush = chartLine.GenerateBrush();
                    }
                }
            }
            else
            {
                // Without hard-coded values, a stored setting provides the colour, the type and
                // the width. With no setting, the brush stays null, the type stays SLINE and the
                // width stays 1.0.
                IndexLine chartLineSetting = IndexInfo.GetCurrentLineSettings(linename);

                if (chartLineSetting != null)
                {
                    if (lineBrush == null)
                    {
                        chartLine.LineColor = chartLineSetting.LineColor;
                        lineBrush = chartLine.GenerateBrush();

                    }
                    if (lineType == EnumFDrawType.SLINE)
                    {
                        lineType = chartLineSetting.LineType;
                    }

                    lineThick = chartLineSetting.LineWidth;

                }
            }
            chartLine.FDrawBrush = lineBrush;
            // A line with no colour text takes the brush's string form, or null when there is no
            // brush.
            if (string.IsNullOrEmpty(chartLine.LineColor))
            {
                chartLine.LineColor = lineBrush?.ToString();
            }
            chartLine.LineType = lineType;
            chartLine.LineWidth = lineThick;

        }

        /// <summary>
        /// Returns the bars of the expression cached under dataKey, or null when nothing is cached
        /// under that name.
        /// </summary>
        public List<StockItem> GetMidResult(string dataKey)
        {
            if (_curKLineGroupResult.ContainsKey(dataKey))
            {
                return _curKLineGroupResult[dataKey].Results;
            }

            return null;

        }

        /// <summary>
        /// Returns the cached expression for dataKey, or null; GetVariableExp and GetMidResult both
        /// read through this method.
        /// </summary>
        internal IExpBase GetMidResultExp(string dataKey)
        {
            if (_curKLineGroupResult.ContainsKey(dataKey))
            {
                return _curKLineGroupResult[dataKey];
            }

            return null;

        }

        #endregion

        #region 释放资源

        /// <summary>
        /// The finalizer passes false, and Dispose(bool) releases nothing in that case.
        /// </summary>
        ~FormulaParser()
        {
            Dispose(false);
        }

        /// <summary>
        /// Suppressing finalization after a full dispose prevents the finalizer from running later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Drops the parser, the tree, the data and the results, and marks the instance disposed.
        /// Afterwards _globalParams is null, so Execute fails at CalculateKLine's Clear call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Disposed)
            {
                return;
            }

            if (disposing)
            {
                _nfi = null;
                _lalrParser = null;
                _errorMessage = null;
                _globalParams = null;
                _root = null;
                DataSource = null;
                if (IndexInfo != null)
                {
                    // Removing the cached tree under this indicator's key makes the next Execute
                    // with that key parse the formula again.
                    FormulaParserCacheManager.RemoveExpCache(IndexInfo.Key);
                }
                IndexInfo = null;
                Result = null;
                _curKLineGroupResult.Clear();
                // This disposes the container's IDataCache itself, the same one that
                // KLineTypeParam indexes to find every security's cache.
                ContainerContext.Get<IDataCache>(null).Dispose();
                Disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Returns a one-element list holding the first tick with a positive fNow among up to 100
        /// ticks requested from index 0. The element is null when no tick qualifies, or when
        /// CurDataCache is null, since the null-conditional call then skips the rest of the chain.
        /// </summary>
        private List<TickDesc> GetTickDesc(int rowCount, QuoteLevel quoteLevel)
        {
            
            var tickArr = new List<TickDesc>()
            {
                CurDataCache?.GetTickDesc(0, 100).FirstOrDefault(c => c.fNow > 0)
            };


            return tickArr;
        }

        /// <summary>
        /// 获取当前资金流向的情况
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public List<CapitalAllDDZDesc> GetCapitalDDZ(int rowCount, int startIndex = 0)
        {
            // Maps the current period to a capital-flow period. Tick, transaction, multi-day,
            // Invalid and MinuteIndex periods return null with no query made. Unlisted periods
            // fall back to one minute.
            E_CAPITAL_DDZ_TYPE ddzType = E_CAPITAL_DDZ_TYPE.OneMinutes;
            switch ((int)KLineType)
            {
                case (int)E_K_LINE_TYPE.TickQueue:
                case (int)E_K_LINE_TYPE.TransactionRecord:
                case (int)E_K_LINE_TYPE.ThousandTransaction:
                case (int)E_K_LINE_TYPE.MultiDay:
                case (int)E_K_LINE_TYPE.Invalid:
                    return null;
                case (int)E_K_LINE_TYPE.Min1:
                    ddzType = E_CAPITAL_DDZ_TYPE.OneMinutes; //分时钟线
                    break;
                case (int)E_K_LINE_TYPE.Min5:
                    ddzType = E_CAPITAL_DDZ_TYPE.FiveMinutes; //5分钟K线
                    break;
                case (int)E_K_LINE_TYPE.Day:
                    ddzType = E_CAPITAL_DDZ_TYPE.Day; //日K线
                    break;
                case (int)E_K_LINE_TYPE.Week:
                    ddzType = E_CAPITAL_DDZ_TYPE.Week; //周K线
                    break;
                case (int)E_K_LINE_TYPE.Month:
                    ddzType = E_CAPITAL_DDZ_TYPE.Month; //月K线
                    break;
                case (int)E_K_LINE_TYPE.Year:
                    ddzType = E_CAPITAL_DDZ_TYPE.Year; //年K线
                    break;
                case (int)E_K_LINE_TYPE.MinuteIndex:
                    return null;
                default:
                    ddzType = E_CAPITAL_DDZ_TYPE.OneMinutes; //分时钟线
                    break;
            }

            IStockDataCache curDataCache = CurDataCache;
            if (curDataCache == null)
            {
                return null;
            }

            // The query passes the start index and row count along with KLineType; a null cache or
            // a null result gives null.
            var allBlocks = curDataCache.GetCapitalDDZ(ddzType, startIndex, rowCount, KLineType);
            if (allBlocks == null)
            {
                return null;
            }

            // Rows come back in ascending time order, whatever order the cache returns them in.
            var collection = allBlocks.OrderBy(t => t.lTime);

            if (collection == null)
            {
                return null;
            }

            return collection.ToList();
        }

    }
}
