/*
 * Turns an indicator definition into a ChartLineGroup and provides helpers that prepare chart
 * items for drawing. CalcIndexFormula either matches the upper-cased IndexName against built-in
 * formula classes or runs a custom formula through a parser from the FormulaFactory singleton;
 * when a result exists it can then be padded with MergeEmptyItem. The other helpers mark items
 * empty when permission is denied, build placeholder lines that carry only dates, classify line
 * names, and align a line's points to K-line dates.
 */
using LANBENOR.Core;
using LANBENOR.FormulaEngine;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 指标类型-供绘图类型参考
    /// </summary>
    public static class FormulaEngine
    {
        /// <summary>
        /// Many of these values are the case labels in the built-in dispatch, where they are
        /// compared with the upper-cased IndexName. The Chinese names are not changed by ToUpper,
        /// so they match exactly as written.
        /// </summary>
        public const string MA = "MA";        //MA均线指标
        public const string MAFS = "MAFS";      //MA均线分时指标
        public const string MACD = "MACD";      //MACD指标
        public const string KDJ = "KDJ";       //KDJ指标
        public const string RSI = "RSI";       //RSI指标
        public const string BOLL = "BOLL";      //布林带指标
        public const string VOLUME = "VOL";      //成交量指标
        public const string XNVOL = "XNVOL";      //主力资金指标
        public const string VOLUMEFS = "VOLFS";    //成交量分时指标
        public const string WR = "WR";          //威廉指标
        public const string BIAS = "BIAS";      //乖离率指标
        public const string DMI = "DMI";        //趋向指标
        public const string StockCloudStrategy = "云策略";
        public const string CCIEnergy = "买卖势能";
        public const string RZRQYE = "融资融券余额";
        public const string JCJF = "决策尖锋";
        public const string LGTCG = "北向持仓";
        public const string ZLFX = "股性强弱";
        public const string LTSH = "龙腾四海";
        public const string DKXH = "多空方向";
        public const string KDLD = "宽度蓝短";
        public const string KDQD = "宽度全短";
        public const string KDLZ = "宽度蓝中";
        public const string KDQZ = "宽度全中";
        public const string YZJC = "游资动向";
        public const string YZJC_FS = "游资动向分时";
        public const string BXZJ = "北向资金";
        public const string HGTZJ = "沪股通资金";
        public const string SGTZJ = "深股通资金";

        /// <summary>
        /// 计算指标主图
        /// </summary>
        public static ChartLineGroup CalcIndexFormula(string secCode, E_K_LINE_TYPE klineType, List<IndexInfo> indexInfos, List<IndexParam> param, Dictionary<IndexDataType, object> data, int totalCount, bool needDisposeFormula = false)
        {
            ChartLineGroup resLine = null;
            // Every IndexInfo is calculated in turn and resLine is overwritten each time, so only
            // the last group is returned. Each calculation still has its side effects, such as
            // logging or merging. A null or empty list returns null.
            indexInfos?.ForEach(delegate (IndexInfo indexInfo)
            {
                resLine = CalcIndexFormula(secCode, klineType, indexInfo, param, data, totalCount, needDisposeFormula);
            });
            return resLine;
        }

        /// <summary>
        /// 计算指标
        /// </summary>
        public static ChartLineGroup CalcIndexFormula(string secCode, E_K_LINE_TYPE klineType, IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data, int totalCount, bool needDisposeFormula = false, E_MULTI_DAY_TIME multiType = E_MULTI_DAY_TIME._1Day)
        {
            ChartLineGroup resLine = null;
            // When IndexName.IsNull() holds, the caller's IndexInfo is changed to DefaultFormula.
            // Such a name then matches no case in the built-in dispatch and falls through to the
            // MA calculation.
            indexInfo.ImplementIndexType = (indexInfo.IndexName.IsNull()) ? IndexType.DefaultFormula : indexInfo.ImplementIndexType;
            // Any ImplementIndexType other than the two handled here leaves resLine null, so it
            // takes the warning path below.
            switch (indexInfo.ImplementIndexType)
            {
                case IndexType.DefaultFormula:
                    resLine = GetFormulaInfo(indexInfo, param, data);
                    break;
                case IndexType.CustomFormula:
                    resLine = GetFormulaInfo(secCode, klineType, indexInfo, param, data, needDisposeFormula, multiType);
                    break;
            }
            // Callers never get null from this overload. Any failure gives a warning and an empty
            // group.
            if (resLine == null)
            {
                LoggerHelper.Logger.Warn("Error Formula");
                return new ChartLineGroup();
            }
            // The merge only runs on a real result, so the empty fallback group returned above is
            // never padded to totalCount.
            if (indexInfo.SupportMergeEmptyItem)
            {
                resLine.MergeEmptyItem(totalCount);
            }
            return resLine;
        }

        private static ChartLineGroup GetFormulaInfo(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            // A null indexInfo or IndexName gives a null switch value. It matches no case and ends
            // at the MA fallback below.
            switch (indexInfo?.IndexName?.ToUpper())
            {
                #region 指标定义
                #region KLine
                case KLineDefaultFormula.CodeName:
                    return KLineDefaultFormula.Calc(indexInfo, param, data);
                #endregion

                #region BPE
                case StockCloudStrategyFormula.Name:
                    return StockCloudStrategyFormula.Calc(indexInfo, param, data);
                case CCIEnergy:
                    return BPEDefaultFormula.Calc(indexInfo, param, data);
                case BPEDefaultFormula.BPE_RZRQYE_Name:
                    return BPEDefaultFormula.CalcRZRQYE(indexInfo, param, data);
                case BPEDefaultFormula.BPE_JCJF_Name:
                    return BPEDefaultFormula.CalcJCJF(indexInfo, param, data);
                case BPEDefaultFormula.BPE_LGTCG_Name:
                    return BPEDefaultFormula.CalcLGT(indexInfo, param, data);
                case BPEDefaultFormula.DKXH_Name:
                    return BPEDefaultFormula.CalcMajorDirection(indexInfo, param, data);
                case BPEDefaultFormula.ZLFX_Name:
                    return BPEDefaultFormula.CalcLeisureSignal(indexInfo, param, data);
                case BullBearDefaultFormula.BullBearName:
                    return BullBearDefaultFormula.Calc(indexInfo, param, data);
                #endregion
                #region MTE
                // The three volume names share one calculation, and the IndexInfo is passed
                // through unchanged.
                case VOLUME:
                case VOLUMEFS:
                case XNVOL:
                    return VolumeDefaultFormula.Calc(indexInfo, param, data);
                case MasterOfTradeFormula.Name:
                    return MasterOfTradeFormula.CalcBankerLiftsTheSedan(indexInfo, param, data);
                #endregion
                #region STE
                case MA:
                    return MaDefaultFormula.Calc(indexInfo, param, data);
                case MaFSDefaultFormula.CodeName:
                    return MaFSDefaultFormula.Calc(indexInfo, param, data);
                case MACD:
                    return MacdDefaultFormula.CalcMACD(indexInfo, param, data);
                case KDJ:
                    return KDJDefaultFormula.Calc(indexInfo, param, data);
                case KDJDefaultFormula.CodeOtName:
                    return KDJDefaultFormula.CalcOptimal(indexInfo, param, data);
                case RSI:
                    return RSiDefaultFormula.Calc(indexInfo, param, data);
                case MacdDefaultFormula.CodeOtName:
                    return MacdDefaultFormula.CalcMACDOptimal(indexInfo, param, data);
                case BOLL:
                    return BollDefaultFormula.Calc(indexInfo, param, data);
                case WR:
                    return WrDefaultFormula.Calc(indexInfo, param, data);
                case DMI:
                    return DmiDefaultFtormula.Calc(indexInfo, param, data);
                case BIAS:
                    return BiasDefaultFormula.Calc(indexInfo, param, data);
                #endregion
                #region KZB
                // All four width names go to KDLD_Calc with their own IndexInfo.
                case KDLD:
                case KDQD:
                case KDLZ:
                case KDQZ:
                    return KDZBDefaultFormula.KDLD_Calc(indexInfo, param, data);
                #endregion
                #region YZJC
                case YZJC:
                    return YZJCDefaultFormula.CalcYZDXData(indexInfo, param, data);
                case YZJC_FS:
                    return YZJCDefaultFormula.CalcYZJCTrendData(indexInfo, param, data);
                case BXZJ:
                case HGTZJ:
                case SGTZJ:
                    return YZJCDefaultFormula.CalcBXZJData(indexInfo, param, data);
                #endregion
                #endregion
            }
            // Names that are not recognised are drawn as MA rather than producing an error.
            return MaDefaultFormula.Calc(indexInfo, param, data);
        }

        private static ChartLineGroup GetFormulaInfo(string secCode, E_K_LINE_TYPE klineType, IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data, bool needDisposeFormula, E_MULTI_DAY_TIME multiType)
        {
            // Incoming values overwrite the stored parameter with the same Name before the parser
            // is obtained. Names that have no match in indexInfo.Params are ignored, and the
            // caller's IndexInfo is modified in place.
            param?.ForEach(delegate (IndexParam p)
            {
                IndexParam indexParam = indexInfo.Params?.Find(item => item.Name == p.Name);
                if (indexParam != null)
                {
                    indexParam.Value = p.Value;
                }
            });
            // A null parser returns null, which the public caller turns into a warning and an
            // empty group.
            FormulaParser formulaParser = Singleton<FormulaFactory>.Instance.GetFormulaParser(secCode, indexInfo);
            if (formulaParser == null)
            {
                return null;
            }
            Response<ChartLineGroup> response = formulaParser.Execute(indexInfo, klineType, multiType);
            // Either a null response or a non-zero ErrorCode counts as failure. The message is
            // read with ?. so that a null response can still be logged.
            if (response == null || response.ErrorCode != 0)
            {
                LoggerHelper.Logger.Error("Error codeFormula Execute Error  : " + response?.ErrorMsg);
                return null;
            }
            if (needDisposeFormula)
            {
                // The parser is looked up again with the same secCode and indexInfo and disposed
                // only after Execute has returned its data.
                Singleton<FormulaFactory>.Instance.GetFormulaParser(secCode, indexInfo)?.Dispose();
            }
            // Line names in the result are updated before it is handed back.
            FormulaChineseManager.UpdateLineName(response.Data);
            return response.Data;
        }

        public static void SetIsEmptyItem(IndexInfo indexInfo, ChartItemCollection mainCol)
        {
            if (mainCol != null)
            {
                // Only an explicit false restricts the items. A null or true IsPermission takes
                // the reset path at the end instead.
                if (indexInfo.IsPermission.HasValue && !indexInfo.IsPermission.Value)
                {
                    List<ChartItem> list = mainCol.Items;
                    // Only the last 15 items are flagged. With 40 items num is 25, so items 25 to
                    // 39 become empty. With 10 items num is -5 and is clamped to 0, so all of them
                    // are flagged. Earlier items are not reset in this branch.
                    int num = list.Count - 15;
                    if (num <= 0)
                    {
                        num = 0;
                    }
                    list.Skip(num).ToList().ForEach(delegate (ChartItem item)
                    {
                        item.IsEmptyItem = true;
                    });
                    return;
                }
            }
            // This point is reached when mainCol is null or permission is not denied, and it
            // clears the empty flag on every item.
            mainCol?.Items?.ForEach(delegate (ChartItem item)
            {
                item.IsEmptyItem = false;
            });
        }

        /// <summary>
        /// Extension on the K-line item list. The line it returns has a hidden title and the given
        /// draw type.
        /// </summary>
        public static ChartLine CreateEmptyLine(this List<StockItem> vKLineDesc, DrawType drawType)
        {
            ChartLine chartLine = new ChartLine
            {
                TitleVisible = false,
                LineDrawType = drawType,
                StockItems = new List<StockItem>()
            };
            // Only Date is copied, so the line keeps the same x positions as the
            // K-line without carrying any values. A null source gives a line with no items.
            vKLineDesc?.ForEach(delegate (StockItem stockItem)
            {
                chartLine.StockItems.Add(new StockItem
                {
                    Date = stockItem.Date
                });
            });
            return chartLine;
        }

        /// <summary>
        /// Compared with lower-cased line names, so matching ignores case for ASCII names.
        /// </summary>
        private static readonly string[] MainChartIndexLines = { "rsv", "k", "d", "j", "dif", "macd", "dea" };

        /// <summary>
        /// 没有线可画时跳过；中文线名（公式里的中文输出名）照常画出
        /// </summary>
        public static bool CheckIsContainsCNIndex(E_K_LINE_TYPE lineType, ChartLine line, IndexInfo indexInfo)
        {
            // Only a missing line returns true. lineType and indexInfo do not affect the result.
            return line == null;
        }

        /// <summary>
        /// 主图指标的线（rsv、k、d、j、dif、macd、dea）；成交量不计算为指标
        /// </summary>
        public static bool CheckIsMainChartIndex(string lineName, int dataSource)
        {
            // Lines whose data source equals the integer value of IndexDataType.VOLUME are never
            // treated as main-chart indicator lines.
            if (string.IsNullOrEmpty(lineName) || dataSource == (int)IndexDataType.VOLUME)
            {
                return false;
            }
            return MainChartIndexLines.Contains(lineName.ToLower());
        }

        /// <summary>
        /// 把线的点按日期对齐到 K 线：每根 K 线一个点，线上没有该日期的点为空点。
        /// isUpdate 为真时对齐后的点也写回线上。
        /// </summary>
        public static List<ChartItem> ComputeReult(List<StockItem> stockItems, E_K_LINE_TYPE lineType, ChartLine line, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiDayTime, bool isUpdate = false)
        {
            List<ChartItem> result = new List<ChartItem>();
            if (stockItems == null || line == null)
            {
                return result;
            }
            // Line points are indexed by Date and null points are skipped. When dates repeat, the
            // indexer keeps the later point.
            Dictionary<DateTime, StockItem> lineItems = new Dictionary<DateTime, StockItem>();
            line.StockItems?.ForEach(item =>
            {
                if (item != null)
                {
                    lineItems[item.Date] = item;
                }
            });
            List<StockItem> aligned = new List<StockItem>(stockItems.Count);
            // One output entry is produced per K-line item, in K-line order. Line points whose
            // dates are not on the K-line are dropped. For example, with K-line dates d1, d2, d3
            // and line points at d1 and d3, the output is the d1 point, a new empty item for d2,
            // then the d3 point.
            foreach (StockItem stockItem in stockItems)
            {
                StockItem item;
                if (!lineItems.TryGetValue(stockItem.Date, out item))
                {
                    // The placeholder carries only the date and IsEmptyItem = true, so its
                    // position stays on the axis without a value.
                    item = new StockItem { Date = stockItem.Date, IsEmptyItem = true };
                }
                aligned.Add(item);
                result.Add(item);
            }
            // result and aligned hold the same objects. Writing aligned back therefore makes the
            // placeholders part of the line as well. lineType, settings and multiDayTime do not
            // change the outcome.
            if (isUpdate)
            {
                line.StockItems = aligned;
            }
            return result;
        }
    }
}
