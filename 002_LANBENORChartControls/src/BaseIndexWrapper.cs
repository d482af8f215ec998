/*
 * Builds and refreshes the ChartDataSource that one chart pane draws for one security and one
 * indicator. CreateChartDataSource works on a copy of the bars and turns each line of the
 * indicator group into either a sub-collection or a computed item list. It then picks a single
 * main collection from the chart role, index name, data source and period type. UpdateData later
 * recomputes the same lines on new bars and replaces the Items of the existing main collection
 * through a branch chain of the same shape. Every pen is built from static brushes that the static
 * constructor loads once, so all instances share the same colours.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using static LANBENOR.Model.ComponetConvert;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// Instances hold only the shift-code list; colours are static. The builder methods are
    /// virtual, so a subclass can change how a pane is built or refreshed.
    /// </summary>
    public class BaseIndexWrapper
    {
        public const string AFTER_VOLUME = "显示盘后成交量";
        /// <summary>
        /// These brushes are null until LoadResource runs from the static constructor, which runs
        /// before any member of the class is first used. They are public and writable, so
        /// reassigning one changes every pen created afterwards.
        /// </summary>
        public static Brush KLineRaiseBrush = null;
        public static Brush KLineFallBrush = null;
        public static Brush TrendPriceBrush = null;
        public static Brush TrendAvgPriceBrush = null;
        public static Brush TrendRaiseBrush = null;
        public static Brush TrendFallBrush = null;
        public static Brush FillBrush = null;
        public static Brush TransparentBrush = null;
        public static Brush TrendEqualBrush = null;
        public static Brush SeeIndexTrendBrush = null;
        /// <summary>
        /// 小写
        /// </summary>
        public static List<string> _needDrawMaIndexCache = new List<string>() { "ma5", "ma10", "ma20", "ma60", "volumema" };
        /// <summary>
        /// Holds a single entry, K_LINE mapped to an empty string; the methods of this class do not
        /// read it.
        /// </summary>
        public static Dictionary<EnumFDrawType, string> _needDrawWithMainCollection = new Dictionary<EnumFDrawType, string>()
        {
            {EnumFDrawType.K_LINE, string.Empty}
        };

        /// <summary>
        /// Exact-case index names whose main collection is a BullAndBearCollection. Both
        /// CreateChartDataSource and UpdateData test this list, so an added code gets the same
        /// treatment on creation and on refresh.
        /// </summary>
        readonly List<string> needShfitIndexCodes = new List<string> { "AROON", "BOLL" };

        public BaseIndexWrapper()
        {

        }

        /// <summary>
        /// Runs once, before the first instance or static member is used, so the brush fields are
        /// filled before any pen is created.
        /// </summary>
        static BaseIndexWrapper()
        {
            LoadResource();
        }

        /// <summary>
        /// 加载资源文件
        /// </summary>
        protected static void LoadResource()
        {
            //分时线走势图
            TrendPriceBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_zxt_zx_zk1");
            TrendAvgPriceBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_zxt_lightBlue");
            TrendRaiseBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_zxt_upBrush");
            TrendFallBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_zxt_downBrush");
            SeeIndexTrendBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_zxt_zx_three");

            // The K-line brushes also colour MACD bars, bull/bear collections and candle main
            // collections on every period other than TREND.
            KLineRaiseBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_kx_zx_up");
            KLineFallBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_kx_zx_down");
            FillBrush = ResourceHelper.GetResource<SolidColorBrush>("sc_positive_bg1");
            //指标与分时线的坐标轴
            TrendEqualBrush = ResourceHelper.GetResource<SolidColorBrush>("PerGridLineWithRedGreenLine");
            // Converting Colors.Transparent to a string and back yields a fresh transparent
            // SolidColorBrush. It gives the placeholder main collection a pen that draws nothing.
            TransparentBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(Colors.Transparent.ToString()));
        }

        /// <summary>
        /// indexInfo must be non-null, because the title logic and the branch chain dereference it
        /// directly. The result holds a title, one SubCollection entry or ChartItems entry per
        /// drawn line, and one MainCollection chosen by the first matching branch of the chain
        /// below. Most branches read chartLineGroup.Lines without a null check, so a null group is
        /// tolerated only on the main chart, in the BAR and NXF-free histogram branches, and in the
        /// fallback.
        /// </summary>
        public virtual ChartDataSource CreateChartDataSource(string SecCode, E_K_LINE_TYPE LineType, IndexInfo indexInfo, List<StockItem> stockSourceItems, ChartLineGroup chartLineGroup, SymmetricSettingBase cnSettings, E_MULTI_DAY_TIME eMultiDay, DateTime serverTime, SecQuote lastQuote, double PreClose = 0, bool isMainChart = false, string priceFormat = "F2", E_StockItemStyle klineStyle = E_StockItemStyle.Bar)
        {
            var secCode = SecCode;   //代码

            // Every later step works on this list instead of stockSourceItems: the formula engine,
            // the volume conversion, the candle collections and the placeholder alignment.
            List<StockItem> stockItems = stockSourceItems.DeepCopyList();
            ChartDataSource source = new ChartDataSource { SecCode = secCode, EMultiDayTime = eMultiDay, CnSettings = cnSettings };
            // Volume panes get no title here. The "MA" test is a substring match, so IndexName
            // "MACD" with Cycle "12,26,9" gives the title "MA(12,26,9)". IndexName "KDJ" with
            // Cycle "9,3,3" gives "KDJ(9,3,3)", and with an empty Cycle it gives "KDJ:".
            if (chartLineGroup != null && indexInfo.IndexName != "VOLUME" && indexInfo.IndexName != "VOLUMEMA")
            {
                string name = indexInfo.IndexName.Contains("MA") ? "MA" : indexInfo.IndexName;
                if (!string.IsNullOrEmpty(chartLineGroup.Cycle))
                {
                    source.ChartName = string.Format("{0}({1})", name, chartLineGroup.Cycle);
                }
                else
                {
                    source.ChartName = string.Format("{0}:", name);
                }
            }


            // These pens are chosen once from the period type and are reused by the volume and
            // histogram branches. A TREND period uses the trend brushes; every other period uses
            // the K-line brushes.
            var raisePen = GetRaisePen(LineType);
            var fallPen = GetFallPen(LineType);

            //循环画线
            chartLineGroup?.Lines?.ForEach(line =>
            {

                // A line flagged by CheckIsContainsCNIndex is skipped completely. It produces
                // neither a sub-collection nor a ChartItems entry.
                if (FormulaEngine.CheckIsContainsCNIndex(LineType, line, indexInfo)) return;
                // The MACD histogram is drawn once, as the pane's MACD bars (the main collection below).
                if (line.ChartLineType == (int)E_ChartLineType.Macd) return;

                // Each line gets its own CollectionId instance. CreateLine may overwrite its Name
                // with "MA", and this keeps that change from leaking into other lines or into id1.
                var id = new CollectionId(secCode, (int)LineType, indexInfo?.IndexName, null, null, secCode);


                //主图指标 ["rsv","k","d","j","dif","macd","dea"]  //成交量不计算为指标,不受影响
                if (FormulaEngine.CheckIsMainChartIndex(line.LineName, (int)indexInfo.DataSource) || line.LineName == "MACD")
                {

                    // For an intraday main chart CreateLine can return null, and a null is then
                    // added to SubCollection, so PriceFormat is set only on a real collection.
                    var collection = CreateLine(secCode, line, id, GetPen(ResourceHelper.GetResource<Brush>(line.Color)), LineType, cnSettings, eMultiDay, PreClose, isMainChart, lastQuote);
                    if (collection != null)
                        collection.PriceFormat = priceFormat;
                    source.SubCollection.Add(collection);
                }
                //指标公式
                else
                {
                    // ComputeReult takes the copied bars, the period and the multi-day setting.
                    // Its result is kept only here; UpdateData calls it again and discards the
                    // return value.
                    var chartItemLists = FormulaEngine.ComputeReult(stockItems,
                    LineType, line, cnSettings, eMultiDay);

                    // Dictionary.Add throws if two lines in the group share a LineName.
                    source.ChartItems.Add(line.LineName, chartItemLists);
                }




            });

            // Stays null when the selected branch finds no matching line. MainCollection is then
            // null, and SetIsEmptyItem is still called with it.
            ChartItemCollection mainCollection = null;

            // Separate from the per-line ids. Each branch sets Name and NameIsVisible on it before
            // building the collection.
            var id1 = new CollectionId(secCode, (int)LineType, indexInfo?.IndexName, null, null, secCode);

            // Order matters because the first true condition wins. The main chart comes first,
            // then the named indexes, then data-source rules limited to MONTHLY or TREND periods,
            // and last the fallback. For example, an index named "MACD" on a TREND period takes
            // the name branch, not the TREND-with-MACD-source branch.
            if (isMainChart)
            {
                if (LineType == E_K_LINE_TYPE.TREND)
                {
                    id1.Name = "Price";
                    // The intraday price line is filled with FillBrush and starts at serverTime,
                    // with PreClose as its baseline value. Clearing ChartName removes the pane
                    // title that was set above.
                    mainCollection = new SymmetricChartItemCollection(id1, stockItems, DrawingObjectFactory.CreatePen(TrendPriceBrush, 1.0), FillBrush, cnSettings, eMultiDay, lastQuote)
                    {
                        StartDate = serverTime,
                        StartValue = PreClose,
                        NeedDrawCallAuctionLine = true,
                    };
                    source.ChartName = string.Empty;

                }
                else
                {
                    // Candle is the default. MountainBar maps to America, CandleSolid keeps the
                    // solid candle, and any other style, including Bar, stays Candle.
                    StockItemStyle style = StockItemStyle.Candle;
                    switch (klineStyle)
                    {
                        case E_StockItemStyle.MountainBar:
                            style = StockItemStyle.America;
                            break;
                        case E_StockItemStyle.CandleSolid:
                            style = StockItemStyle.CandleSolid;
                            break;
                    }
                    mainCollection = new StockItemCollection(id1, stockItems, GetPen(KLineRaiseBrush), GetPen(KLineFallBrush), null, true, style);
                }
            }
            else if (indexInfo.IndexName.ToUpper() == "VOLUME" || indexInfo.IndexName.ToUpper() == "VOLUMEMA" || indexInfo.IndexName.ToUpper() == "VOLUMEMA1" || indexInfo.IndexName.ToUpper() == FormulaEngine.VOLUME)
            {
                // The names are upper-cased before comparing, so "Volume" or "volumema1" also
                // match. An intraday volume pane also drops AssistCollection.
                mainCollection = CreateVolumn(LineType, stockItems, id1, raisePen, fallPen, cnSettings, eMultiDay, indexInfo);
                mainCollection.NeedDrawCallAuctionLine = true;
                if (LineType == E_K_LINE_TYPE.TREND)
                {
                    source.AssistCollection = null;
                }
            }
            else if (indexInfo.IndexName.ToUpper() == "MACD" || indexInfo.IndexName.ToUpper() == "MACD1" || indexInfo.IndexName.ToUpper() == "MACDT")
            {
                // The Macd-typed line that the loop skipped becomes the main histogram here.
                // Without such a line, the pane has no main collection.
                var line = chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.Macd);
                if (line != null)
                {
                    id1.Name = line.LineName;
                    mainCollection = CreateMACD(LineType, line, id1, cnSettings, eMultiDay);
                }
            }
            else if (indexInfo.IndexName == "MACDT-T")
            {
                // The exact-case name "MACDT-T" takes the MacdTrend line and always uses the trend
                // brushes, whatever the period is.
                var line = chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.MacdTrend);
                if (line != null)
                {
                    id1.Name = line.LineName;
                    mainCollection = new HistogramMacdCollectionTrend(id1, line.StockItems, GetPen(TrendRaiseBrush), GetPen(TrendFallBrush), cnSettings, LineType, eMultiDay);
                }
            }
            else if (indexInfo.IndexName == "BAR22")
            {
                // The line's TitleVisible decides whether the id name is shown.
                // indexInfo.IsEnableColor is passed on as the histogram's DrawLineMode.
                var line = chartLineGroup != null ? chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.HistogramMACD) : null;
                if (line != null)
                {
                    id1.Name = line.LineName;
                    id1.NameIsVisible = line.TitleVisible;
                    mainCollection = CreateHistogramMacd(LineType, line, id1, indexInfo.IsEnableColor, raisePen, fallPen);
                }
            }
            else if (indexInfo.IndexName == "BARR" || indexInfo.IndexName == "BAR8" || indexInfo.IndexName == "B11A13")
            {
                // These three names look only for the HistogramMACD8 line type, while BAR22 above
                // looks only for HistogramMACD.
                var line = chartLineGroup != null ? chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.HistogramMACD8) : null;
                if (line != null)
                {
                    id1.Name = line.LineName;
                    id1.NameIsVisible = line.TitleVisible;
                    mainCollection = CreateHistogramMacd(LineType, line, id1, indexInfo.IsEnableColor, raisePen, fallPen);
                }

            }
            else if (LineType == E_K_LINE_TYPE.MONTHLY && indexInfo.DataSource == IndexDataType.VOLUME && indexInfo.IndexName != "MA")
            {
                // Volume-sourced indexes on a MONTHLY period reach this branch only under names
                // not matched above. "MA" is excluded, and the Macd-typed line is drawn as a
                // histogram.
                var line = chartLineGroup != null ? chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.Macd) : null;
                if (line != null)
                {
                    id1.Name = line.LineName;
                    id1.NameIsVisible = line.TitleVisible;
                    mainCollection = CreateHistogramMacd(LineType, line, id1, indexInfo.IsEnableColor, raisePen, fallPen);
                }
            }
            else if (LineType == E_K_LINE_TYPE.TREND && indexInfo.DataSource == IndexDataType.MACD)
            {
                // An intraday index with MACD data source and a name not in the MACD list uses its
                // MacdTrend line. CreateMACD then picks the symmetric trend collection because the
                // period is TREND.
                var line = chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.MacdTrend);
                if (line != null)
                {
                    id1.Name = line.LineName;
                    mainCollection = CreateMACD(LineType, line, id1, cnSettings, eMultiDay);
                }
            }
            else if (LineType == E_K_LINE_TYPE.MONTHLY && indexInfo.DataSource == IndexDataType.VOLUMEMA)
            {
                // A plain histogram of the VolumeMa line, drawn with the period pens chosen at the
                // start.
                var line = chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.VolumeMa);
                if (line != null)
                {
                    id1.Name = line.LineName;
                    mainCollection = new HistogramCollection(id1, line.StockItems, raisePen, fallPen);
                }
            }
            else if (LineType == E_K_LINE_TYPE.MONTHLY && indexInfo.IndexName == "MTWMACD")
            {
                // The colour comes from DefaultColor.GetBrush on the line's colour key, not from
                // ResourceHelper. That brush is the only pen passed in.
                var line = chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.MechanismActivity);
                if (line != null)
                {
                    var color = DefaultColor.GetBrush(line.Color);
                    var pen = GetPen(color);
                    id1.Name = line.LineName;
                    mainCollection = new MechanismActivityCollection(id1, line.StockItems, pen, null);
                }
            }
            else if (needShfitIndexCodes.Contains(indexInfo.IndexName))
            {
                // AROON and BOLL draw bull and bear bars with the K-line colours. The name is
                // emptied, so only TitleVisible affects the label.
                var line = chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.BullAndBear);
                if (line != null)
                {
                    id1.Name = string.Empty;
                    id1.NameIsVisible = line.TitleVisible;
                    mainCollection = new BullAndBearCollection(id1, line.StockItems, GetPen(KLineRaiseBrush), GetPen(KLineFallBrush), null, true);
                }
            }
            else if (string.Equals(indexInfo.IndexName, "NXF"))
            {
                // string.Equals here is the same ordinal, case-sensitive test as ==. The line's
                // brush serves both as the pen colour and as the second argument.
                var line = chartLineGroup.Lines.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.BankerLiftsTheSedan);
                if (line != null)
                {
                    var color = DefaultColor.GetBrush(line.Color);
                    var pen = GetPen(color);
                    id1.Name = line.LineName;
                    mainCollection = new BankerLiftsTheSedanCollection(id1, line.StockItems, pen, color);
                }
            }
            else
            {
                // In the fallback, a KLine-typed line turns the copied bars into a candle
                // collection. The DrawType America draws the bars in America style; any other draw
                // type draws candles.
                var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.KLine);
                if (line != null)
                {
                    id1.NameIsVisible = line.TitleVisible;
                    bool IndexDrawblackwhite = line.LineDrawType == DrawType.America ? true : false;
                    mainCollection = new StockItemCollection(id1, stockItems, GetPen(KLineRaiseBrush), GetPen(KLineFallBrush), null, true, IndexDrawblackwhite ? StockItemStyle.America : StockItemStyle.Candle);
                }
                else
                {
                    // Without a KLine line, an invisible placeholder is built. It takes the bars'
                    // dates, and its values come from the first sub-collection that FindHaveItem
                    // returns.
                    var AssistCollection = source.SubCollection?.FindHaveItem();
                    var Items = AssistCollection?.Items;

                    List<StockItem> _Items = new List<StockItem>();


                    //增加空行,按原有日期
                    if (Items == null || Items.Count == 0)
                    {
                        _Items = stockItems.ToList();
                    }
                    else
                    {
                        // When the indicator is shorter than the bars, the first diffCount rows
                        // are padded. For example, with 10 bars and 7 items, diffCount is 3: rows
                        // 0 to 2 take the first valid item's value, row 3 takes Items[0] and row 9
                        // takes Items[6]. With 5 bars and 7 items, diffCount is -2, so no row is
                        // padded and row 0 takes Items[2].
                        var diffCount = stockItems.Count - Items.Count; //差距行数
                        for (int i = 0; i < stockItems.Count; i++)
                        {
                            StockItem item = new StockItem { Date = stockItems[i].Date };

                            if (i < diffCount)
                            {
                                // Looked up again for every padded row. When no valid item exists,
                                // the bar's own value and empty flag are used instead.
                                var assistItem0 = Items.FindHaveItem();//第一个有效指标值

                                if (assistItem0 != null)
                                {
                                    item.Value = assistItem0.Value;
                                    item.IsEmptyItem = assistItem0.IsEmptyItem;
                                }
                                else
                                {
                                    item.Value = stockItems[i].Value;
                                    item.IsEmptyItem = stockItems[i].IsEmptyItem;
                                }

                            }
                            else
                            {
                                var assistItem = Items[i - diffCount];
                                // A null slot in the indicator list falls back to the bar at the
                                // same row, so every row keeps a date and a value.
                                if (assistItem != null)
                                {
                                    item.Value = assistItem.Value;
                                    item.IsEmptyItem = assistItem.IsEmptyItem;
                                }
                                else
                                {
                                    item.Value = stockItems[i].Value;
                                    item.IsEmptyItem = stockItems[i].IsEmptyItem;
                                }
                            }
                            _Items.Add(item);
                        }
                    }


                    // The placeholder's title is hidden and it is drawn with the transparent pen.
                    // TREND periods use the symmetric variant, which also takes cnSettings and
                    // eMultiDay.
                    id1.NameIsVisible = false;
                    if (LineType == E_K_LINE_TYPE.TREND)
                    {
                        mainCollection = new SymmetricIndexChartItemCollection(id1, _Items, GetPen(TransparentBrush), null, cnSettings, eMultiDay);
                    }
                    else
                    {
                        mainCollection = new ChartItemCollection(id1, _Items, GetPen(TransparentBrush), null);
                    }

                }
            }
            // Applied to whichever collection was chosen, including a null one, after all branches
            // have finished.
            FormulaEngine.SetIsEmptyItem(indexInfo, mainCollection); //标记空指标
            source.MainCollection = mainCollection;

            return source;
        }

        /// <summary>
        /// Changes the given data source in place and returns the same object. Each line is
        /// recomputed on a fresh copy of the bars with the extra true flag. The return value of
        /// ComputeReult is discarded, and the branches below read line.StockItems instead;
        /// ChartItems and SubCollection are not rebuilt. On the main chart, only SetIsEmptyItem
        /// runs after the recompute.
        /// </summary>
        public virtual ChartDataSource UpdateData(E_K_LINE_TYPE LineType, ChartLineGroup chartLineGroup, List<StockItem> stockSourceItems, ChartDataSource chartDataSource, IndexInfo indexInfo, bool isMainChart = false)
        {
            ChartDataSource source = chartDataSource;
            List<StockItem> stockItems = stockSourceItems.DeepCopyList();

            // The title is rewritten only for PreIndex overlays. It uses the full IndexName, so
            // "MACD" stays "MACD(...)" here, not the "MA" form that CreateChartDataSource
            // produces.
            if (indexInfo != null && indexInfo.OverlayType == IndexOverlayType.PreIndex && chartLineGroup != null && indexInfo.IndexName != "VOLUME" && indexInfo.IndexName != "VOLUMEMA")
            {
                if (!string.IsNullOrEmpty(chartLineGroup.Cycle))
                    source.ChartName = string.Format("{0}({1})", indexInfo.IndexName?.ToString(), chartLineGroup.Cycle);
                else
                    source.ChartName = string.Format("{0}:", indexInfo.IndexName?.ToString());
            }




            chartLineGroup?.Lines?.ForEach(line =>
            {
                FormulaEngine.ComputeReult(stockItems, LineType, line, source.CnSettings, source.EMultiDayTime, true);


            });


            // The branch order follows CreateChartDataSource, so a change to one chain needs the
            // matching change in the other. These branches replace Items on the existing
            // MainCollection, so the main collection must exist for the branch that matches.
            if (!isMainChart)
            {
                if ((indexInfo.IndexName.ToUpper() == "VOLUME" || indexInfo.IndexName.ToUpper() == "VOLUMEMA" || indexInfo.IndexName.ToUpper() == "VOLUMEMA1" || indexInfo.IndexName.ToUpper() == FormulaEngine.VOLUME))
                {
                    // Volume is rebuilt from the new bars, not from a line, through the same
                    // conversion used at creation.
                    source.MainCollection.Items = new List<ChartItem>(ConvertToVolumnItems(stockItems, indexInfo));
                }
                else if (indexInfo.IndexName.ToUpper() == "MACD" || indexInfo.IndexName.ToUpper() == "MACD1" || indexInfo.IndexName.ToUpper() == "MACDT")
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.Macd);
                    if (line != null)
                    {
                        // Wrapping the items in a new List gives the collection its own list,
                        // separate from line.StockItems, although both hold the same item objects.
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }

                }
                else if (indexInfo.IndexName == "MACDT-T")
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.MacdTrend);
                    if (line != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                }
                else if (indexInfo.IndexName == "BAR22" || indexInfo.IndexName == "BARR" || indexInfo.IndexName == "BAR8" || indexInfo.IndexName == "B11A13")
                {
                    // One branch covers all four bar names and accepts either histogram line type;
                    // FirstOrDefault returns whichever matching line comes first. This branch also
                    // skips the update when MainCollection or the line's items are null.
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.HistogramMACD || m.ChartLineType == (int)E_ChartLineType.HistogramMACD8);
                    if (line != null && source.MainCollection != null && line.StockItems != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }

                }
                else if (LineType == E_K_LINE_TYPE.MONTHLY && indexInfo.DataSource == IndexDataType.VOLUME)
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.Macd);
                    if (line != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                }
                else if (LineType == E_K_LINE_TYPE.TREND && indexInfo.DataSource == IndexDataType.MACD)
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.MacdTrend);
                    if (line != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                }
                else if (LineType == E_K_LINE_TYPE.MONTHLY && indexInfo.DataSource == IndexDataType.VOLUMEMA)
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.VolumeMa);
                    if (line != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                }
                else if (LineType == E_K_LINE_TYPE.MONTHLY && indexInfo.IndexName == "MTWMACD")
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.MechanismActivity);
                    if (line != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                }
                else if (needShfitIndexCodes.Contains(indexInfo.IndexName))
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.BullAndBear);
                    if (line != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                }
                else if (string.Equals(indexInfo.IndexName, "NXF"))
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.BankerLiftsTheSedan);
                    if (line != null && source.MainCollection != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                }
                else
                {
                    var line = chartLineGroup?.Lines?.FirstOrDefault(m => m.ChartLineType == (int)E_ChartLineType.KLine);

                    if (line != null)
                    {
                        source.MainCollection.Items = new List<ChartItem>(line.StockItems);
                    }
                    else
                    {
                        // The placeholder is rebuilt with the same alignment rule as at creation.
                        // It reads the SubCollection that was stored then, because this method
                        // does not refresh it.
                        var AssistCollection = source.SubCollection?.FindHaveItem();

                        var Items = AssistCollection?.Items;
                        List<StockItem> _Items = new List<StockItem>();
                        //增加空行,按原有日期
                        if (Items == null || Items.Count == 0)
                        {
                            _Items = stockItems.ToList();
                        }
                        else
                        {
                            var diffCount = stockItems.Count - Items.Count; //差距行数
                            for (int i = 0; i < stockItems.Count; i++)
                            {
                                StockItem item = new StockItem { Date = stockItems[i].Date };

                                if (i < diffCount)
                                {
                                    var assistItem0 = Items.FindHaveItem();//第一个有效指标值

                                    if (assistItem0 != null)
                                    {
                                        item.Value = assistItem0.Value;
                                        item.IsEmptyItem = assistItem0.IsEmptyItem;
                                    }
                                    else
                                    {
                                        item.Value = stockItems[i].Value;
                                        item.IsEmptyItem = stockItems[i].IsEmptyItem;
                                    }

                                }
                                else
                                {
                                    var assistItem = Items[i - diffCount];
                                    if (assistItem != null)
                                    {
                                        item.Value = assistItem.Value;
                                        item.IsEmptyItem = assistItem.IsEmptyItem;
                                    }
                                    else
                                    {
                                        item.Value = stockItems[i].Value;
                                        item.IsEmptyItem = stockItems[i].IsEmptyItem;
                                    }
                                }
                                _Items.Add(item);
                            }
                        }
                        source.MainCollection.Items = new List<ChartItem>(_Items);
                    }
                }
            }
            // Runs on every path, including the main chart, where the main collection's items were
            // not replaced.
            FormulaEngine.SetIsEmptyItem(indexInfo, source.MainCollection); //标记空指标

            return source;
        }

        /// <summary>
        /// TREND periods get the symmetric MACD collection with trend colours, cnSettings and
        /// eMultiDay. Every other period gets a MACDCollection with K-line colours. Both read
        /// line.StockItems directly.
        /// </summary>
        protected ChartItemCollection CreateMACD(E_K_LINE_TYPE LineType, ChartLine line, CollectionId id, SymmetricSettingBase cnSettings, E_MULTI_DAY_TIME eMultiDay)
        {
            if (LineType == E_K_LINE_TYPE.TREND)
            {
                return new SymmetricMACDItemCollection(id, line.StockItems, GetPen(TrendRaiseBrush), GetPen(TrendFallBrush), cnSettings, LineType, eMultiDay);
            }
            else
            {
                return new MACDCollection(id, line.StockItems, GetPen(KLineRaiseBrush), GetPen(KLineFallBrush), LineType);

            }
        }

        /// <summary>
        /// Passes the line's items straight through. The caller supplies the pens and the colour
        /// mode.
        /// </summary>
        protected ChartItemCollection CreateHistogramMacd(E_K_LINE_TYPE LineType, ChartLine line, CollectionId id, DrawLineMode mode, IPen raise, IPen fall)
        {
            return new HistogramMacdCollection(id, line.StockItems, raise, fall, LineType, mode);
        }

        /// <summary>
        /// Both variants take volume items converted from the bars. Only the TREND variant also
        /// takes the symmetric settings and multi-day range.
        /// </summary>
        protected ChartItemCollection CreateVolumn(E_K_LINE_TYPE LineType, List<StockItem> stockItems, CollectionId id, IPen pen1, IPen pen2, SymmetricSettingBase cnSettings, E_MULTI_DAY_TIME eMultiDay, IndexInfo indexInfo)
        {
            if (LineType == E_K_LINE_TYPE.TREND)
            {
                return new SymmetricVolumnItemCollection(id, ConvertToVolumnItems(stockItems, indexInfo), pen1, pen2, cnSettings, eMultiDay);
            }
            else
            {
                return new VolumnItemCollection(id, ConvertToVolumnItems(stockItems, indexInfo), pen1, pen2);
            }
        }

        /// <summary>
        /// 创建走势图实线叠前复权
        /// </summary>
        protected ChartItemCollection CreateLine(string secCode, ChartLine line, CollectionId id, IPen pen, E_K_LINE_TYPE LineType, SymmetricSettingBase cnSettings, E_MULTI_DAY_TIME eMultiDay, double PreClose, bool isMainChart, SecQuote lastQuote)
        {
            // Only an intraday main chart is special-cased. There, the given pen is ignored, the
            // average-price brush is used, and the line starts at PreClose. The shared id is
            // renamed "MA".
            if (LineType == E_K_LINE_TYPE.TREND && isMainChart)
            {
                switch (GetSecType(secCode))
                {
                    case E_SEC_TYPE.A_SHARE:
                    case E_SEC_TYPE.FUTURES:
                    case E_SEC_TYPE.TRANSACTION_INDEX:
                        break;
                    default:
                        // For security types other than the three listed, the average line is
                        // drawn only when secCode itself is in the lowercase cache. Contains is
                        // case-sensitive, and a miss returns null to the caller.
                        if (!_needDrawMaIndexCache.Contains(secCode))
                        {
                            return null;
                        }
                        break;
                }
                id.Name = "MA";
                return new SymmetricChartItemCollection(id, line.StockItems, DrawingObjectFactory.CreatePen(TrendAvgPriceBrush, 1.0), null, cnSettings, eMultiDay, lastQuote)
                {
                    StartValue = PreClose
                };
            }
            // Every other case draws the line's own items with the pen the caller built from the
            // line's colour.
            return new ChartItemCollection(id, line.StockItems, pen, null);
        }

        /// <summary>
        /// After-hours amount and volume are copied only when the index has the AFTER_VOLUME
        /// parameter and its value converts to true; otherwise both are 0. Convert.ToBoolean
        /// accepts values such as true or "True".
        /// </summary>
        protected List<VolumnItem> ConvertToVolumnItems(List<StockItem> stockItems, IndexInfo indexInfo)
        {
            bool showAfterValue = false;
            var param = indexInfo?.Params?.Find(item => item.Name == AFTER_VOLUME);
            if (param != null)
            {
                showAfterValue = Convert.ToBoolean(param.Value);
            }
            int row = 0;
            List<VolumnItem> volumnItems = new List<VolumnItem>();
            foreach (StockItem item in stockItems)
            {
                // Only the first row has a flat bar forced to rising. For example, if the first
                // bar opens and closes at 10.00, IsRaise is true; a later flat bar keeps its own
                // IsRaise.
                VolumnItem volumnItem = new VolumnItem()
                {
                    Value = item.Volumn,
                    ExchangeRate = item.ExchangeRate,
                    Turnover = item.Turnover,
                    Date = item.Date,
                    IsRaise = row == 0 && item.Open == item.Close ? true : item.IsRaise,
                    AfterAmout = showAfterValue ? item.AfterAmout : 0,
                    AfterVolume = showAfterValue ? item.AfterVolume : 0,
                    UnMatchedVolume = item.UnMatchedVolume
                };
                volumnItems.Add(volumnItem);
                row++;
            }
            return volumnItems;
        }

        /// <summary>
        /// The default thickness 1.0 makes GetPen(brush) resolve here. The int overload below is
        /// picked only when an int thickness is passed.
        /// </summary>
        protected IPen GetPen(Brush brush, double thickness = 1.0)
        {
            return DrawingObjectFactory.CreatePen(brush, thickness);
        }

        protected IPen GetPen(Brush brush, int thickness)
        {
            return DrawingObjectFactory.CreatePen(brush, thickness);
        }

        /// <summary>
        /// The TREND period uses the intraday rise colour; every K-line period uses the candle rise
        /// colour. GetFallPen below follows the same rule for falling bars.
        /// </summary>
        protected IPen GetRaisePen(E_K_LINE_TYPE lineType)
        {
            if (lineType == E_K_LINE_TYPE.TREND)
            {
                //红色画笔
                return GetPen(TrendRaiseBrush);
            }
            else
            {
                return GetPen(KLineRaiseBrush);
            }
        }

        protected IPen GetFallPen(E_K_LINE_TYPE lineType)
        {
            if (lineType == E_K_LINE_TYPE.TREND)
            {
                //绿色画笔
                return GetPen(TrendFallBrush);
            }
            else
            {
                return GetPen(KLineFallBrush);
            }
        }
    }
}
