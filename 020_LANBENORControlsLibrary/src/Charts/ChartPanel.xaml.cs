/*
 * Assembles, for one chart panel, the data an indicator needs to draw, as a dictionary keyed by
 * IndexDataType. GetChartPanelSourceData always starts with a copy of the price bars under the caq
 * key. It then runs a chain of independent checks on the indicator's DataSource kind and
 * IndexName, the security code and LineType. Each check adds or replaces entries with data from
 * singleton handlers, from the parent KLineChart or MidKLineChart found in the visual tree, or
 * from per-window width-indicator handlers. Along the way it sets ccr.ShowNoDataText so the panel
 * can show or clear a no-data message. SetStockCode and SetChartType record the security code and
 * chart type the panel works with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using LANBENOR.DataCenter.Service;
using LANBENOR.ChartControls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// ChartPanel.xaml 的交互逻辑
    /// </summary>
    public partial class ChartPanel
    {
        /// <summary>
        /// Every check below is tested on its own, so one indicator can collect entries from
        /// several of them. Entries written with Add throw an ArgumentException if the key is
        /// already present. Entries written through the indexer replace any earlier value. This
        /// means a name-based check can override what a DataSource-based check stored. A null
        /// indexInfo skips every check and returns only the price bars.
        /// </summary>
        private Dictionary<IndexDataType, object> GetChartPanelSourceData(List<StockItem> dataSource, IndexInfo indexInfo)
        {
            // Clears any no-data message left from the previous indicator before the checks run;
            // later checks set it again only for the indicators they handle.
            if (ccr != null)
                ccr.ShowNoDataText = new Tuple<bool, string>(false, string.Empty);
            this.ccg.Collapse();
            Dictionary<IndexDataType, object> dic;
            List<StockItem> stockItems = new List<StockItem>();
            // A null dataSource yields an empty list, so the caq entry is never null. Otherwise
            // the bars are copied, so later changes to the caller's list do not reach the
            // dictionary.
            if (dataSource != null)
            {
                stockItems = new List<StockItem>(dataSource);
            }
            dic = new Dictionary<IndexDataType, object> { { caq, stockItems } };

            // Bullet-frame data exists only for the daily period. The first set is copied into a
            // new list under BulletFrame; the second is stored as returned, under
            // Level2TrendHighCaptial.
            if (indexInfo != null && indexInfo.DataSource == IndexDataType.BulletFrame && LineType == E_K_LINE_TYPE.E_K_LINE_TYPE_DAY)
            {
                List<TrendDesc> capitalDdzDescs = new List<TrendDesc>(LANBENOR.Utility.Singleton<LargeDataHandle>.Instance.GetLevel2TrendData(SecCode));  //子弹图m_Level2TrendHighCaptial数据
                object ddzDescs = Utility.Singleton<LargeDataHandle>.Instance.GetLevel2TrendData5(SecCode);    //子弹图trend_capital数据
                dic.Add(IndexDataType.BulletFrame, capitalDdzDescs);
                dic.Add(IndexDataType.Level2TrendHighCaptial, ddzDescs);
            }

            // Capital-flow indicators split three ways by name: k_strZJLX, k_strYZDX, and every
            // other name, which falls to the generic level-dependent branch.
            if (indexInfo != null && indexInfo.DataSource == IndexDataType.QuoteAdaptCapital)
            {
                if (IndexInfo.k_strZJLX.Equals(indexInfo.IndexName))
                {
                    dic.Add(IndexDataType.QuoteAdaptCapital,
                        Utility.Singleton<LargeDataHandle>.Instance.GetQuoteAdaptCapitalDDZ(
                            SecCode, LineType));
                    // When the quote carries no fLtg value, the panel's own fLtg is written into
                    // the shared SecQuote object itself, not into a copy.
                    if (SecQuote != null && SecQuote.fLtg == 0)
                    {
                        SecQuote.fLtg = this.fLtg;
                    }
                    dic.Add(IndexDataType.DataSource, SecQuote);
                    // The five-day capital series is added only for daily bars; other periods get
                    // just the QuoteAdaptCapital entry.
                    if (LineType == E_K_LINE_TYPE.E_K_LINE_TYPE_DAY)
                        dic.Add(IndexDataType.Level2TrendHighCaptial,
                            Utility.Singleton<LargeDataHandle>.Instance.GetQuoteAdapt5DayCapitalDDZ(SecCode));
                }
                else if (IndexInfo.k_strYZDX.Equals(indexInfo.IndexName))
                {
                    SetIndexComboxVisible(indexInfo.IndexName);
                    // The data comes from whichever parent chart is found first, KLineChart before
                    // MidKLineChart. If neither is an ancestor, null is stored under
                    // QuoteAdaptCapital, so the key exists with no value.
                    IBusinessData parentChart = Utility.VisualTreeOper.FindVisualParent<KLineChart>(this);
                    QuoteAdaptCapitalDDZRsp data = null;
                    if (parentChart == null)
                    
                        parentChart = Utility.VisualTreeOper.FindVisualParent<MidKLineChart>(this);

                    if (parentChart != null)
                        data = parentChart.GetYZDXCapital();

                    dic[IndexDataType.QuoteAdaptCapital] = data;

                    // Fills a missing fLtg in two ways. If the panel's fLtg is also 0 and a code
                    // is set, it asks QuoteCore for a Level0 quote and copies that quote's value.
                    // Otherwise it copies the panel's value. For example, SecQuote.fLtg 0 with
                    // this.fLtg 0 triggers the lookup, while this.fLtg 5e8 is copied directly. A
                    // null SecCode with this.fLtg 0 takes the else path and copies 0.
                    if (SecQuote != null && SecQuote.fLtg == 0)
                    {
                        if (this.fLtg == 0 && SecCode != null)
                        {
                            SecQuote stockQuote = QuoteCore.GetQuote(SecCode, QuoteLevel.Level0, false);
                            if (stockQuote != null)
                                SecQuote.fLtg = stockQuote.fLtg;
                        }
                        else
                            SecQuote.fLtg = this.fLtg;
                    }
                    dic.Add(IndexDataType.DataSource, SecQuote);
                }
                else
                {
                    object data = null;
                    // The element type depends on the global quote level. Level3 yields
                    // CapitalAllDDZDesc lists and any other level yields CapitalDDZDesc, so
                    // consumers must cast by level. Daily bars also get per-period lists of lists
                    // under Level2TrendHighCaptial; other periods get only the K-line series.
                    var level = DataCenterContext.QuoteLevel;
                    if (LineType == E_K_LINE_TYPE.E_K_LINE_TYPE_DAY)
                    {
                        if (level == QuoteLevel.Level3)
                        {
                            data = new List<CapitalAllDDZDesc>(Utility.Singleton<LargeDataHandle>.Instance.GetTrendExtraData(SecCode));
                            object extentList = new List<List<CapitalAllDDZDesc>>(Utility.Singleton<LargeDataHandle>.Instance.GetTrendMultiData(SecCode));
                            dic.Add(IndexDataType.Level2TrendHighCaptial, extentList);
                        }
                        else
                        {
                            data = new List<CapitalDDZDesc>(Utility.Singleton<LargeDataHandle>.Instance.GetL1Trend(SecCode));
                            object trendextentList = new List<List<CapitalDDZDesc>>(Utility.Singleton<LargeDataHandle>.Instance.GetTrendMultiDataL1(SecCode));
                            dic.Add(IndexDataType.Level2TrendHighCaptial, trendextentList);
                        }
                    }
                    else
                    {
                        if (level == QuoteLevel.Level3)
                        {
                            data = new List<CapitalAllDDZDesc>(Utility.Singleton<LargeDataHandle>.Instance.GetKlineLargeData(SecCode, LineType));
                        }
                        else
                        {
                            data = new List<CapitalDDZDesc>(Utility.Singleton<LargeDataHandle>.Instance.GetL1Kline(SecCode, LineType));
                        }
                    }

                    dic.Add(IndexDataType.QuoteAdaptCapital, data);
                    dic.Add(IndexDataType.DataSource, SecQuote);
                }
            }

            if (indexInfo != null && indexInfo.DataSource == IndexDataType.StockStrategy)
            {
                string strategyId = string.Empty;
                // Reads the locally stored cloud-strategy row for this code and copies it before
                // reading it. When no row is returned, strategyId stays empty and that value is
                // passed to the handler as is.
                var query = Utility.ObjectExtensions.Copy(DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TStockCloudStrategy>(p => p.SecCode == this.SecCode));
                if (query != null)
                {
                    strategyId = query.StrategyId;
                }
                StockStrategyInfo stockStrategyInfo = Utility.Singleton<StockStrategyHandle>.Instance.GetStockStrategyInfo(SecCode, strategyId);
                List<StockPriceKV> stockPrices = Utility.Singleton<StockStrategyHandle>.Instance.GetStockPrices(SecCode);
                dic.Add(IndexDataType.StockStrategy, stockStrategyInfo);
                // For strategy indicators the DataSource key holds the price list, not SecQuote as
                // in the capital branches.
                dic.Add(IndexDataType.DataSource, stockPrices);
            }

            if (indexInfo != null && indexInfo.DataSource == IndexDataType.CapitalHold)
            {
                List<StrateyCapitalHoldVal> capitalHolds = Utility.Singleton<StockStrategyHandle>.Instance.GetStrateyCapitalHoldVal(SecCode);
                dic.Add(IndexDataType.CapitalHold, capitalHolds);
            }

            // The KDJ and MACD optimal parameters are matched by name and reuse the
            // Level2TrendHighCaptial key. They sit alongside whatever the DataSource-based checks
            // above added.
            if (indexInfo != null && indexInfo.IndexName == IndexInfo.k_strKDJ)
            {
                StockCloudParamKDJ kdjOptimal = Utility.Singleton<StockStrategyHandle>.Instance.GetKdjOptimal(SecCode);
                dic.Add(IndexDataType.Level2TrendHighCaptial, kdjOptimal);
            }

            if (indexInfo != null && indexInfo.IndexName == IndexInfo.kMACD)
            {
                StockCloudParamMACD macdOptimal = Utility.Singleton<StockStrategyHandle>.Instance.GetMacdOptimal(SecCode);
                dic.Add(IndexDataType.Level2TrendHighCaptial, macdOptimal);
            }

            //主力持仓K线图数据
            if (indexInfo != null && indexInfo.DataSource == IndexDataType.MainPosition)
            {
                List<MainPositionDesc> distributes = Utility.Singleton<LargeDataHandle>.Instance.GetKlineMainPosition(SecCode);
                dic.Add(IndexDataType.MainPosition, distributes);
            }

            //融资融券图数据
            if (indexInfo != null && string.Equals(indexInfo.IndexName, IndexInfo.k_strRZRQ))
            {
                // Margin data comes only from a KLineChart ancestor; without one the list stays
                // empty. The message is shown only when rzrqList.IsNull() holds while the price
                // bars do not, so an empty chart with no bars shows no message.
                KLineChart kLineChart = Utility.VisualTreeOper.FindVisualParent<KLineChart>(this);
                List<StockTrendItem> rzrqList = new List<StockTrendItem>();
                if (kLineChart != null)
                    rzrqList = kLineChart.GetRZRQList();
                if (rzrqList.IsNull() && !stockItems.IsNull())
                {
                    this.ccr.ShowNoDataText = new Tuple<bool, string>(true, "暂无融资融券数据");
                }
                else
                {
                    this.ccr.ShowNoDataText = new Tuple<bool, string>(false, string.Empty);
                }

                // The null-coalescing fallback keeps the entry a list even if GetRZRQList returned
                // null.
                dic[IndexDataType.DataSource] = rzrqList ?? new List<StockTrendItem>();
            }

            //T-Wave冲浪图数据
            if (indexInfo != null && string.Equals(indexInfo.IndexName, IndexInfo.k_strMagicWave))
            {
                // Same parent-chart lookup as the margin data, but no no-data message is set and
                // the result is stored as returned.
                KLineChart kLineChart = Utility.VisualTreeOper.FindVisualParent<KLineChart>(this);
                List<MagicWaveHisInfo> waveKlineList = new List<MagicWaveHisInfo>();
                if (kLineChart != null)
                    waveKlineList = kLineChart.GetMagicWaveHisInfo();
                dic[IndexDataType.DataSource] = waveKlineList;
            }

            //TD数据
            if (indexInfo != null && string.Equals(indexInfo.IndexName, IndexInfo.TDIndex))
            {
                // TD data is stored under MapData rather than DataSource, so the DataSource entry
                // from earlier checks is left as is.
                KLineChart kLineChart = Utility.VisualTreeOper.FindVisualParent<KLineChart>(this);
                List<TDPolicyKlineInfo> tdinfo = new List<TDPolicyKlineInfo>();
                if (kLineChart != null)
                    tdinfo = kLineChart.TDPolicyKlineInfos;

                dic[IndexDataType.MapData] = tdinfo;
            }
            // 北上资金只支持个股相关，资金流向里面
            if (indexInfo != null && string.Equals(indexInfo.IndexName, IndexInfo.k_strBSZJ))
            {
                // isBSLHB decides whether the indicator applies at all, and isBeiShang whether
                // index-level northbound data is used instead of per-stock data. SEHK_BP sets both
                // flags and HK_IDX sets only isBSLHB. Any other type qualifies only as SH_A or
                // SZ_A with the SHSC or SZSC attribute. For example, an SZ_A stock with SZSC gives
                // isBSLHB true and isBeiShang false, so the per-stock series comes from the parent
                // chart.
                bool isBSLHB = false;
                bool isBeiShang = false;
                var eSecType = ComponetConvert.GetSecType(SecCode);
                if (eSecType == E_SEC_TYPE.E_SEC_TYPE_SEHK_BP)
                {
                    isBSLHB = true;
                    isBeiShang = true;
                }
                else if (eSecType == E_SEC_TYPE.E_SEC_TYPE_HK_IDX)
                {
                    isBSLHB = true;
                }
                else
                {
                    var dicSecStatInfo = DataCenterContext.Get<IBaseData>().SecStatInfoDic;
                    if (dicSecStatInfo != null && SecCode != null)
                    {
                        SecStatInfo secStatInfo;
                        if (dicSecStatInfo.TryGetValue(SecCode, out secStatInfo))
                        {
                            var attr = secStatInfo?.stSecAttr?.mSecAttr;
                            if (attr != null)
                            {
                                if (attr.ContainsKey((int)E_SEC_ATTR.E_SEC_ATTR_IS_SHSC) || attr.ContainsKey((int)E_SEC_ATTR.E_SEC_ATTR_IS_SZSC))
                                {
                                    isBSLHB = eSecType == E_SEC_TYPE.E_SEC_TYPE_SH_A || eSecType == E_SEC_TYPE.E_SEC_TYPE_SZ_A;
                                }
                            }
                        }
                    }
                }

                if (!isBSLHB)
                {
                    this.ccr.ShowNoDataText = new Tuple<bool, string>(true, "暂无北上资金数据");
                    // When the indicator does not apply, DataSource holds the bool false instead
                    // of a list, so consumers must check the entry's type before casting.
                    dic[IndexDataType.DataSource] = isBSLHB;
                }
                else
                {
                    SetIndexComboxVisible(indexInfo.IndexName);
                    List<HSHKSecCapitalKline> hsKSecCapitalKlines = null;
                    if (isBeiShang)
                    {
                        hsKSecCapitalKlines = Singleton<BusinessData>.Instance.GetIndexBXZJData(BXZJType.BeiShang);
                    }
                    else
                    {
                        IBusinessData parentChart = Utility.VisualTreeOper.FindVisualParent<KLineChart>(this);
                        if (parentChart == null)
                            parentChart = Utility.VisualTreeOper.FindVisualParent<MidKLineChart>(this);

                        if (parentChart != null)
                            hsKSecCapitalKlines = parentChart.GetHHSHKSecCapitalKline();
                    }

                    // QuoteAdaptCapital here carries a bool: true for SEHK_BP or HK_IDX, false for
                    // qualifying A shares.
                    dic[IndexDataType.QuoteAdaptCapital] = isBeiShang || eSecType == E_SEC_TYPE.E_SEC_TYPE_HK_IDX;
                    // Only HK_IDX with no data gets a message. Empty data for other types clears
                    // the message and is stored as an empty list.
                    if ((eSecType == E_SEC_TYPE.E_SEC_TYPE_HK_IDX) && hsKSecCapitalKlines.IsNull())
                    {
                        this.ccr.ShowNoDataText = new Tuple<bool, string>(true, "暂无沪港通资金数据");
                    }
                    else
                    {
                        this.ccr.ShowNoDataText = new Tuple<bool, string>(false, string.Empty);
                    }

                    dic[IndexDataType.DataSource] = hsKSecCapitalKlines ?? new List<HSHKSecCapitalKline>();
                }
            }

            //南下北上-净流入资金
            if (indexInfo != null && (string.Equals(indexInfo.IndexName, IndexInfo.k_strNXZJ) || string.Equals(indexInfo.IndexName, IndexInfo.k_strBSJLR)))
            {
                // These two net-flow indicators apply only to SEHK_BP. The flag is stored under
                // QuoteAdaptCapital in both cases. When it is false, DataSource is left untouched.
                bool isBSLHB = ComponetConvert.GetSecType(SecCode) == E_SEC_TYPE.E_SEC_TYPE_SEHK_BP;

                dic[IndexDataType.QuoteAdaptCapital] = isBSLHB;

                if (!isBSLHB)
                {
                    this.ccr.ShowNoDataText = new Tuple<bool, string>(true, $"暂无{indexInfo.IndexName}数据");
                }
                else
                {
                    SetIndexComboxVisible(indexInfo.IndexName);
                    // k_strNXZJ maps to the NanXiang series; the only other name reaching here,
                    // k_strBSJLR, maps to JingLiuRu.
                    BXZJType type = string.Equals(indexInfo.IndexName, IndexInfo.k_strNXZJ)
                        ? BXZJType.NanXiang
                        : BXZJType.JingLiuRu;
                    List<HSHKSecCapitalKline> hsKSecCapitalKlines = Singleton<BusinessData>.Instance.GetIndexBXZJData(type);
                    this.ccr.ShowNoDataText = new Tuple<bool, string>(false, string.Empty);

                    dic[IndexDataType.DataSource] = hsKSecCapitalKlines ?? new List<HSHKSecCapitalKline>();
                }
            }

            //沪港通个股排行
            if (indexInfo != null && string.Equals(indexInfo.IndexName, IndexInfo.k_SEHK_DETAIL))
            {
                // Uses the same eligibility test as the northbound-capital check, without the
                // index-level case. Ineligible codes get the bool false under DataSource.
                bool isSTK = false;

                var eSecType = ComponetConvert.GetSecType(SecCode);
                if (eSecType == E_SEC_TYPE.E_SEC_TYPE_SEHK_BP)
                {
                    isSTK = true;
                }
                else
                {
                    var dicSecStatInfo = DataCenterContext.Get<IBaseData>().SecStatInfoDic;
                    if (dicSecStatInfo != null && SecCode != null)
                    {
                        SecStatInfo secStatInfo;
                        if (dicSecStatInfo.TryGetValue(SecCode, out secStatInfo))
                        {
                            var attr = secStatInfo?.stSecAttr?.mSecAttr;
                            if (attr != null)
                            {
                                if (attr.ContainsKey((int)E_SEC_ATTR.E_SEC_ATTR_IS_SHSC) || attr.ContainsKey((int)E_SEC_ATTR.E_SEC_ATTR_IS_SZSC))
                                {
                                    isSTK = eSecType == E_SEC_TYPE.E_SEC_TYPE_SH_A || eSecType == E_SEC_TYPE.E_SEC_TYPE_SZ_A;
                                }
                            }
                        }
                    }
                }


                if (!isSTK)
                {
                    this.ccr.ShowNoDataText = new Tuple<bool, string>(true, $"暂无沪港通个股排行数据");
                    dic[IndexDataType.DataSource] = isSTK;
                }
                else
                {
                    List<HSHKPositionKline> hsKSecCapitalKlines;

                    IBusinessData parentChart = Utility.VisualTreeOper.FindVisualParent<KLineChart>(this);
                    if (parentChart == null)
                        parentChart = Utility.VisualTreeOper.FindVisualParent<MidKLineChart>(this);

                    // With no parent chart the null-conditional call yields null, which becomes an
                    // empty list below.
                    hsKSecCapitalKlines = parentChart?.GetHSHKPositionKline();

                    this.ccr.ShowNoDataText = new Tuple<bool, string>(false, string.Empty);

                    dic[IndexDataType.DataSource] = hsKSecCapitalKlines ?? new List<HSHKPositionKline>();
                
                }
               
            }

            // Of the names in cbu, only the two bull/bear names pick a data set: weekly bars for
            // the chart title and monthly bars for the power levels. Any other name in cbu stores
            // null under DataSource.
            if (indexInfo != null && cbu.Contains(indexInfo.IndexName))
            {
                object obj = null;
                switch (indexInfo.IndexName)
                {
                    case MidLineElementNames.BULL_BEAR_CHART_TITILE:
                        obj = Utility.Singleton<BullBearPeriodHandle>.Instance.GetStockItems(SecCode, E_K_LINE_TYPE.E_K_LINE_TYPE_WEEK);
                        break;
                    case MidLineElementNames.BULL_BEAR_ELEMENT_BBPowerLevels:
                        obj = Utility.Singleton<BullBearPeriodHandle>.Instance.GetStockItems(SecCode, E_K_LINE_TYPE.E_K_LINE_TYPE_MON);
                        break;
                }

                dic.Add(IndexDataType.DataSource, obj);

                // Holidays span from January 1 of the year before the server date to January 1 of
                // the server date's year. For a server date in year Y, that is Y-1-01-01 to
                // Y-01-01.
                var curTime = Utility.Singleton<QuoteTimeManager>.Instance.ServerTime;
                curTime = curTime.Date;
                var year = curTime.Year;

                DateTime y1 = new DateTime(year, 1, 1);
                DateTime y2 = new DateTime(year - 1, 1, 1);
                List<DateTime> holidayDt = LANBENOR.Utility.Singleton<HolidaysAndFestivalsHandler>.Instance.GetDateList(y2, y1);
                dic.Add(IndexDataType.Holidays, holidayDt);
            }

            //牛熊趋势 图元数据
            if (indexInfo != null && string.Equals(indexInfo.IndexName, IndexInfo.k_strBullBearT))
            {
                // Signals come from a KLineChart ancestor when there is one; otherwise they are
                // requested from the handler with the daily indicator.
                var kLineChart = Utility.VisualTreeOper.FindVisualParent<KLineChart>(this);
                List<BullBearTrendSigParam> bulls = null;
                if (kLineChart != null)
                {
                    bulls = kLineChart.GetBullBearTrendSig();
                }
                else
                {
                    bulls = Utility.Singleton<BullBearPeriodHandle>.Instance.GetBullBearTrendSig(SecCode, E_BULLBEAR_TR_IND.E_BULLBEAR_TR_IND_DAY);
                }

                dic[IndexDataType.DataSource] = bulls;
            }

            //增幅指标
            if (indexInfo != null && string.Equals(indexInfo.IndexName, MidLineElementNames.INCREASE_WIDTH_INDEX))
            {
                // Width-indicator data lives in a handler per window, keyed by the window's Uuid,
                // so nothing happens unless the hosting window implements IWindowInfo. The lookup
                // goes through three steps: the default code, then LineType, then a list that must
                // not be IsNull(). If any step fails, DataSource keeps whatever earlier checks
                // stored.
                var win = System.Windows.Window.GetWindow(this) as IWindowInfo;
                if (win != null)
                {
                    var handle = Utility.SingletonManager<WidthIndicatorHandle>.Instance(win.Uuid);
                    Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>> kLineType;
                    List<WidthIndicatorVlaue> lineTypeList;
                    if (handle.vWidthIndicator1.TryGetValue(WidthIndicatorHandle.DefaultWinCode, out kLineType)
                        && kLineType != null
                        && kLineType.TryGetValue(LineType, out lineTypeList)
                        && !lineTypeList.IsNull())
                    {
                        dic[IndexDataType.DataSource] = lineTypeList;
                    }
                }
            }

            // Same lookup as above, reading vWidthIndicator2 under the default code.
            if (indexInfo != null && string.Equals(indexInfo.IndexName, MidLineElementNames.WIDTH_INDICATOR_2))
            {
                var win = System.Windows.Window.GetWindow(this) as IWindowInfo;
                if (win != null)
                {
                    var handle = Utility.SingletonManager<WidthIndicatorHandle>.Instance(win.Uuid);
                    Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>> kLineType;
                    List<WidthIndicatorVlaue> lineTypeList;
                    if (handle.vWidthIndicator2.TryGetValue(WidthIndicatorHandle.DefaultWinCode, out kLineType)
                        && kLineType != null
                        && kLineType.TryGetValue(LineType, out lineTypeList)
                        && !lineTypeList.IsNull())
                    {
                        dic[IndexDataType.DataSource] = lineTypeList;
                    }
                }
            }

            //公式1
            if (indexInfo != null && string.Equals(indexInfo.IndexName, MidLineElementNames.WIDTH_INDICATOR_1))
            {
                var win = System.Windows.Window.GetWindow(this) as IWindowInfo;
                if (win != null)
                {
                    var handle = Utility.SingletonManager<WidthIndicatorHandle>.Instance(win.Uuid);
                    Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>> kLineType;
                    List<WidthIndicatorVlaue> lineTypeList;
                    // The default code reads vWidthIndicator1; any other code reads
                    // vWidthIndicator3 keyed by that code. Either way the same LineType and
                    // non-empty checks apply.
                    if (this.SecCode == WidthIndicatorHandle.DefaultWinCode)
                    {
                        if (handle.vWidthIndicator1.TryGetValue(WidthIndicatorHandle.DefaultWinCode, out kLineType)
                            && kLineType != null
                            && kLineType.TryGetValue(LineType, out lineTypeList)
                            && !lineTypeList.IsNull())
                        {
                            dic[IndexDataType.DataSource] = lineTypeList;
                        }
                    }
                    else if (handle.vWidthIndicator3.TryGetValue(this.SecCode, out kLineType)
                        && kLineType != null
                        && kLineType.TryGetValue(LineType, out lineTypeList)
                        && !lineTypeList.IsNull())
                    {
                        dic[IndexDataType.DataSource] = lineTypeList;
                    }
                }
            }

            //公式2
            if (indexInfo != null && string.Equals(indexInfo.IndexName, MidLineElementNames.WIDTH_INDICATOR_2_NAME))
            {
                var win = System.Windows.Window.GetWindow(this) as IWindowInfo;
                if (win != null)
                {
                    var handle = Utility.SingletonManager<WidthIndicatorHandle>.Instance(win.Uuid);
                    Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>> kLineType;
                    List<WidthIndicatorVlaue> lineTypeList;
                    // Mirrors formula 1: the default code reads vWidthIndicator2, and other codes
                    // read vWidthIndicator4 keyed by SecCode.
                    if (this.SecCode == WidthIndicatorHandle.DefaultWinCode)
                    {
                        if (handle.vWidthIndicator2.TryGetValue(WidthIndicatorHandle.DefaultWinCode, out kLineType)
                            && kLineType != null
                            && kLineType.TryGetValue(LineType, out lineTypeList)
                            && !lineTypeList.IsNull())
                        {
                            dic[IndexDataType.DataSource] = lineTypeList;
                        }
                    }
                    else if (handle.vWidthIndicator4.TryGetValue(this.SecCode, out kLineType)
                        && kLineType != null
                        && kLineType.TryGetValue(LineType, out lineTypeList)
                        && !lineTypeList.IsNull())
                    {
                        dic[IndexDataType.DataSource] = lineTypeList;
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Only stores the value in cbt; nothing is redrawn or reloaded here.
        /// </summary>
        internal void SetChartType(ChartType chartType)
        {
            this.cbt = chartType;
        }

        /// <summary>
        /// Assigns the code first and then hands the quote to the SetChartType overload that takes
        /// a SecQuote.
        /// </summary>
        public void SetStockCode(string stockCode, SecQuote quote)
        {
            SecCode = stockCode;
            SetChartType(quote);
        }
    }
}
