/*
 * Builds and refreshes the ChartDataSource for a formula indicator. CreateChartDataSource turns
 * each non-main ChartLine into an assist collection through CreateChartItemCollection, whose
 * switch on the line's draw type picks the drawing collection class. It then builds the main
 * collection. For the main chart that is a minute SymmetricChartItemCollection or a K-line
 * StockItemCollection. Otherwise it is a transparent-pen collection whose values come from the
 * assist collection that GetChartDrawList selects, aligned to the dates of stockItems. UpdateData
 * repeats that alignment on an existing data source without rebuilding its assist collections, and
 * both methods clamp every value in each assist collection's ChartDrawList into the range
 * -99.9999999 to double.MaxValue / 10.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    public class FormulaIndexWrapper : BaseIndexWrapper
    {
        public FormulaIndexWrapper()
        {
        }


        /// <summary>
        /// Always returns a new ChartDataSource. When isMainChart is true the loop below builds no
        /// assist collections, because it only takes lines while isMainChart is false. When
        /// isMainChart is false the main collection is derived from the assist collections, so the
        /// order here (assist collections first, main collection second) is required.
        /// </summary>
        public override ChartDataSource CreateChartDataSource(string SecCode, E_K_LINE_TYPE LineType, IndexInfo indexInfo, List<StockItem> stockItems, ChartLineGroup chartLineGroup, SymmetricSettingBase cnSettings, E_MULTI_DAY_TIME eMultiDay, DateTime serverTime, SecQuote lastQuote, double PreClose = 0, bool isMainChart = false, string priceFormat = "F2",E_StockItemStyle klineStyle= E_StockItemStyle.Candle)
        {
            ChartDataSource result = new ChartDataSource();
            result.SecCode = SecCode;
            result.EMultiDayTime = eMultiDay;
            result.CnSettings = cnSettings;
            // The title is set only when a line group exists and the index is neither of the two
            // excluded constant names. It is IndexName followed by the cycle: when Cycle.IsNull()
            // is true the raw Cycle is appended as is, otherwise it is wrapped in parentheses, so
            // a cycle of 5 gives a title ending in "(5)".
            if (chartLineGroup != null && indexInfo.IndexName!= CommonConstants.INDEXNAME_HANG_QING&&indexInfo.IndexName!=CommonConstants.INDEXNAME_CAPITAL_FLOW)
            {
                result.ChartName = string.Format("{0}{1}", indexInfo.IndexName == null ? null : indexInfo.IndexName.ToString(), chartLineGroup.Cycle.IsNull() ? chartLineGroup.Cycle : $"({chartLineGroup.Cycle})");
            }

            GetRaisePen(LineType);
            GetFallPen(LineType);
            ChartItemCollection mainCollection = null;

            // A null group or a null line list simply produces no assist collections.
            chartLineGroup?.Lines?.ForEach(chartLine =>
            {
                // Only non-main lines become assist collections, and only when this source is not
                // the main chart.
                if (!isMainChart && !chartLine.IsMain)
                {

                    ChartItemCollection chartItemCollection = CreateChartItemCollection(result, SecCode, LineType, chartLine, cnSettings, eMultiDay, PreClose, false, priceFormat, lastQuote);
                    if (chartItemCollection!=null)
                    {
                        if (chartItemCollection.ExtraDataDraws != null && chartItemCollection.ExtraDataDraws.Count != 0)
                        {
                            // Only a non-empty list is taken, and it replaces the data source's
                            // list outright. With several lines, the last one carrying extra draws
                            // wins, and tip texts that CreateChartItemCollection already added to
                            // the data source for 坐标 lines are dropped by the replacement.
                            result.ExtraDataDraws = chartItemCollection.ExtraDataDraws;
                        }
                        if (chartItemCollection.ChartDrawList != null)
                        {
                            foreach (var item in chartItemCollection.ChartDrawList)
                            {
                                // Clamps each value in place on the item objects themselves:
                                // anything above double.MaxValue / 10 is capped there and anything
                                // below -99.9999999 is raised to it, so -150 becomes -99.9999999
                                // while 42 stays 42.
                                const double OtherLineMinReverseValue = -99.9999999;
                                foreach (var item1 in item.Items)
                                {
                                    if (item1.Value > double.MaxValue / 10)
                                    {
                                        item1.Value = double.MaxValue / 10;
                                    }
                                    if (item1.Value < OtherLineMinReverseValue)
                                    {
                                        item1.Value = OtherLineMinReverseValue;
                                    }
                                }
                            }

                        }
                    }
              
                    // Added even when CreateChartItemCollection returned null, so AssistCollection
                    // has one entry per non-main line, in the group's order.
                    result.AssistCollection.Add(chartItemCollection);
                }
            });

            // One id serves whichever main collection is built below; each branch then adjusts its
            // Name or NameIsVisible.
            CollectionId id1 = new CollectionId(SecCode, (int)LineType, indexInfo?.IndexName, null, null, SecCode);

            if (isMainChart)
            {
                // The minute main chart gets an empty name, a trend-price pen of width 1 with the
                // fill brush, and starts at serverTime from PreClose with the call auction line
                // drawn. Clearing ChartName here overrides any title set above.
                if (LineType == E_K_LINE_TYPE.Minute)
                {
                    id1.Name = "";
                    mainCollection = new SymmetricChartItemCollection(id1, stockItems, DrawingObjectFactory.CreatePen(TrendPriceBrush, 1), FillBrush, cnSettings, eMultiDay, lastQuote)
                    {
                        StartDate = serverTime,
                        StartValue = PreClose,
                        NeedDrawCallAuctionLine = true
                    };
                    result.ChartName = string.Empty;
                }
                else
                {
                    // Maps the requested K-line style: American becomes America, CandleSolid stays
                    // CandleSolid, and every other value, Candle included, falls back to Candle.
                    StockItemStyle stockItemStyle = StockItemStyle.Candle;
                    switch (klineStyle)
                    {
                        case E_StockItemStyle.American:
                            stockItemStyle = StockItemStyle.America;
                            break;
                        case E_StockItemStyle.CandleSolid:
                            stockItemStyle = StockItemStyle.CandleSolid;
                            break;
                    }
                    mainCollection = new StockItemCollection(id1, stockItems, GetPen(KLineRaiseBrush, 1), GetPen(KLineFallBrush, 1), null, true, stockItemStyle);
                    FormulaEngine.SetIsEmptyItem(indexInfo, mainCollection);
                }
            }
            else if (mainCollection == null)
            {
                // mainCollection is still null here, so this branch runs whenever isMainChart is
                // false. Values come from the assist collection that GetChartDrawList picks.
                var assChartItemCollection = GetChartDrawList(result.AssistCollection);
                var newCurrentItems = assChartItemCollection?.Items;

                List<StockItem> itemCollectionItems = new List<StockItem>();

                if (newCurrentItems == null || newCurrentItems.Count == 0)
                {
                    // With no assist values the stock items are used directly; ToList copies the
                    // list but shares the StockItem objects.
                    itemCollectionItems = stockItems.ToList();
                }
                else
                {
                    // Right-aligns the assist values to stockItems. With 5 stock items and 3
                    // assist values the offset is 2: positions 0 and 1 reuse the first assist
                    // value, and positions 2 to 4 take assist values 0 to 2. With 3 stock items
                    // and 5 assist values the offset is -2, so positions 0 to 2 take assist values
                    // 2 to 4.
                    int stockItemsY = stockItems.Count - newCurrentItems.Count;
                    for (int i = 0; i < stockItems.Count; i++)
                    {
                        // Each entry is a new StockItem with the stock item's date and the assist
                        // value and empty flag. A null assist entry falls back to the stock item's
                        // own value and flag.
                        var stockItem = new StockItem();
                        stockItem.Date = stockItems[i].Date;
                        if (i <stockItemsY)
                        {
                            var oldItem = newCurrentItems.FirstOrDefault();
                            if (oldItem != null)
                            {
                                stockItem.Value = oldItem.Value;
                                stockItem.IsEmptyItem = oldItem.IsEmptyItem;
                            }
                            else
                            {
                                stockItem.Value = stockItems[i].Value;
                                stockItem.IsEmptyItem = stockItems[i].IsEmptyItem;
                            }
                        }
                        else
                        {
                            var oldItem = newCurrentItems[i - stockItemsY];
                            if (oldItem != null)
                            {
                                stockItem.Value = oldItem.Value;
                                stockItem.IsEmptyItem = oldItem.IsEmptyItem;
                            }
                            else
                            {
                                stockItem.Value = stockItems[i].Value;
                                stockItem.IsEmptyItem = stockItems[i].IsEmptyItem;
                            } 
                        }
                        itemCollectionItems.Add(stockItem);

                    }

                }

                // The hidden name, together with the transparent pen below, lets this collection
                // hold the aligned values and dates without a visible line or title.
                id1.NameIsVisible = false;

                // Minute lines use the symmetric index collection, which takes cnSettings and
                // eMultiDay; other cycles use a plain ChartItemCollection.
                if (LineType == E_K_LINE_TYPE.Minute)
                {
                    mainCollection = new SymmetricIndexChartItemCollection(id1, itemCollectionItems, GetPen(TransparentBrush, 1), null, cnSettings, eMultiDay);
                }
                else
                {
                    mainCollection = new ChartItemCollection(id1, itemCollectionItems, GetPen(TransparentBrush, 1), null, true, false);
                }

            }

            result.MainCollection = mainCollection;
            return result;
        }
        /// <summary>
        /// Refreshes an existing data source in place and returns that same instance. It does not
        /// rebuild assist collections from chartLineGroup; it reuses
        /// chartDataSource.AssistCollection, re-derives the main collection's items and re-clamps
        /// values.
        /// </summary>
        public override ChartDataSource UpdateData(E_K_LINE_TYPE LineType, ChartLineGroup chartLineGroup, List <StockItem> stockSourceItems, ChartDataSource chartDataSource, IndexInfo indexInfo, bool isMainChart = false)
        {
            List<StockItem> stockItems = stockSourceItems.DeepCopyList();
            // The title is refreshed only for the 全屏 overlay type, using the same rule and format
            // as CreateChartDataSource; a null indexInfo skips it.
            if (indexInfo?.OverlayType == IndexOverlayType.全屏)  
            {
            if (chartLineGroup != null && indexInfo.IndexName != CommonConstants.INDEXNAME_HANG_QING && indexInfo.IndexName != CommonConstants.INDEXNAME_CAPITAL_FLOW)
            {
                chartDataSource.ChartName = string.Format("{0}{1}", indexInfo.IndexName == null ? null : indexInfo.IndexName.ToString(), chartLineGroup.Cycle.IsNull() ? chartLineGroup.Cycle : $"({chartLineGroup.Cycle})");
            }

        }
            // haveCreateMainCollection becomes true only when isMainChart is true and some line
            // IsMain, so the test below reduces to isMainChart being false.
            bool haveCreateMainCollection = false;
            chartLineGroup?.Lines?.ForEach(chartLine =>
            {
                if (isMainChart && chartLine.IsMain)
                {
                    haveCreateMainCollection = true;
                }
            });

          
            
            if (!haveCreateMainCollection&&!isMainChart)
            {
                // This is the same alignment as in CreateChartDataSource. Dates come from
                // stockItems and values from the chosen assist collection, right-aligned with an
                // offset of stockItems.Count minus the assist count.
                var assChartItemCollection = GetChartDrawList(chartDataSource.AssistCollection);
                var newCurrentItems = assChartItemCollection?.Items;

                List<StockItem> itemCollectionItems = new List<StockItem>();

                if (newCurrentItems == null || newCurrentItems.Count == 0)
                {
                    itemCollectionItems = stockItems.ToList();
                }
                else
                {
                    int stockItemsY = stockItems.Count - newCurrentItems.Count;
                    for (int i = 0; i < stockItems.Count; i++)
                    {
                        var stockItem = new StockItem();
                        stockItem.Date = stockItems[i].Date;
                        if (i < stockItemsY)
                        {
                            var oldItem = newCurrentItems.FirstOrDefault();
                            if (oldItem != null)
                            {
                                stockItem.Value = oldItem.Value;
                                stockItem.IsEmptyItem = oldItem.IsEmptyItem;
                            }
                            else
                            {
                                stockItem.Value = stockItems[i].Value;
                                stockItem.IsEmptyItem = stockItems[i].IsEmptyItem;
                            }
                        }
                        else
                        {
                            var oldItem = newCurrentItems[i - stockItemsY];
                            if (oldItem != null)
                            {
                                stockItem.Value = oldItem.Value;
                                stockItem.IsEmptyItem = oldItem.IsEmptyItem;
                            }
                            else
                            {
                                stockItem.Value = stockItems[i].Value;
                                stockItem.IsEmptyItem = stockItems[i].IsEmptyItem;
                            }
                        }
                        itemCollectionItems.Add(stockItem);

                    }

                }

                // Replaces the items of the existing main collection with a new list while keeping
                // the collection object itself, so MainCollection must already be set.
                chartDataSource.MainCollection.Items = new List<ChartItem>(itemCollectionItems);
            }

            //预处理最大值、最小值   注： 数值需要部分预处理  
            chartDataSource.AssistCollection?.ForEach(chartItemCollection =>
            {
                // Clamping runs again on every refresh over all assist collections, with the same
                // bounds as at creation, so values changed since then are brought back into
                // -99.9999999 to double.MaxValue / 10.
                if (chartItemCollection.ChartDrawList!=null)
                {
                    foreach (var item in chartItemCollection.ChartDrawList)
                    {
                        const double OtherLineMinReverseValue = -99.9999999;
                        foreach (var item1 in item.Items)
                        {
                            if (item1.Value > double.MaxValue / 10)
                            {
                                item1.Value = double.MaxValue / 10;
                            }
                            if (item1.Value < OtherLineMinReverseValue)
                            {
                                item1.Value = OtherLineMinReverseValue;
                            }
                        }
                    }
                   
                }
            });



            return chartDataSource;
        }

        /// <summary>
        /// 按指标线的绘制类型创建对应的图形集合
        /// </summary>
        /// <param name="chartDataSource"></param>
        /// <param name="secCode"></param>
        /// <param name="LineType"></param>
        /// <param name="chartLine"></param>
        /// <param name="cnSettings"></param>
        /// <param name="eMultiDay"></param>
        /// <param name="PreClose"></param>
        /// <param name="isMainSecurity"></param>
        /// <param name="priceFormat"></param>
        /// <param name="lastQuote"></param>
        /// <returns></returns>
        private ChartItemCollection CreateChartItemCollection(ChartDataSource chartDataSource, string secCode, E_K_LINE_TYPE LineType, ChartLine chartLine, SymmetricSettingBase cnSettings, E_MULTI_DAY_TIME eMultiDay, double PreClose, bool isMainSecurity, string priceFormat, SecQuote lastQuote)
        {
            // The collection id is named after the line, and TitleVisible decides whether that
            // name shows.
            CollectionId id = new CollectionId(secCode, (int)LineType, chartLine.LineName, null, null, secCode);
            id.NameIsVisible = chartLine.TitleVisible;

            // An explicit FDrawBrush wins; otherwise the brush comes from the line's Color through
            // DefaultColor. The pen takes the line's LineWidth.
            Brush color = chartLine.FDrawBrush == null ? DefaultColor.GetBrush(chartLine.Color) : chartLine.FDrawBrush;
            IPen pen = GetPen(color, chartLine.LineWidth);

            ChartItemCollection result = null;

            // Most cases pass the line's pen with a null second brush. 斜叉线, 买卖路标, 上管脚, 实心菱形, 柱状体,
            // 直线带柱, 量柱 and 竖线类 pass the line brush there instead. As a result, 上管脚 and 阴线 share
            // DrawCircleCollection, and 柱状体 and 竖立的柱 share DrawHistogramCollection, differing only
            // in that brush.
            switch (chartLine.LineType)
            {
                case EnumFDrawType.带状线:
                    result = new DrawBandCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.位图:
                    result = new DrawBmpCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.柱状线:
                    result = new DrawGbkCollectio(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.最新分价表:
                    result = new DrawGbkLastCollectio(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.图标:
                    result = new DrawIconCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.K线图:
                    // K-line lines ignore the line's brush and width and use the raise and fall
                    // brushes at width 1; 空心K线 selects the America style, anything else Candle.
                    result = new StockItemCollection(id, chartLine.StockItems, GetPen(KLineRaiseBrush, 1), GetPen(KLineFallBrush, 1), null, true, chartLine.LineDrawType == DrawType.空心K线 ? StockItemStyle.America : StockItemStyle.Candle);
                    break;
                case EnumFDrawType.线段:
                    result = new DrawLineCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.分段线:
                    result = new DrawSegmentLineCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.文本:
                    result = new DrawTextCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.显示数字:
                    result = new DrawTextFixCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                // 价格线 builds the same DrawTextCollection as 文本, and 显示数字价格线 the same
                // DrawTextFixCollection as 显示数字.
                case EnumFDrawType.价格线:
                    result = new DrawTextCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.显示数字价格线:
                    result = new DrawTextFixCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.填充:
                    result = new DrawFillRngCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.水平线阶梯线:
                    result = new DrawHorLineCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.阶梯线:
                    result = new DrawPartLineCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.折线零线:
                    result = new DrawStickLineCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.坐标:
                    // The axis line is drawn with a transparent pen, and its text goes to the data
                    // source as an ExtraDataTipText. The list is created on first use, and each
                    // such line adds one entry.
                    pen = DrawingObjectFactory.CreatePen(new SolidColorBrush(Colors.Transparent), 1);
                    result = CreateLine(secCode, chartLine, id, pen, LineType, cnSettings, eMultiDay, PreClose, isMainSecurity, lastQuote);
                    if (chartDataSource.ExtraDataDraws == null)
                    {
                        chartDataSource.ExtraDataDraws = new List<IExtraDataDraw>();
                    }

                    ExtraDataTipText text = new ExtraDataTipText(chartLine.StockItems, chartLine.FDrawExtraData);
                    chartDataSource.ExtraDataDraws.Add(text);
                    break;
                case EnumFDrawType.竖线:
                    result = new DrawVerLineCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.折线:
                    result = new DrawZigLineCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.斜叉线:
                    result = new DrawObliqueCrossLineCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.买卖路标:
                    result = new DrawSamplingPointCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.上管脚:
                    result = new DrawCircleCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.阴线:
                    result = new DrawCircleCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.实心菱形:
                    result = new DrawCenterHistogramCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.柱状体:
                    result = new DrawHistogramCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.竖立的柱:
                    result = new DrawHistogramCollection(id, chartLine.StockItems, pen, null, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.直线带柱:
                    result = new DrawLineStickCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.量柱:
                    result = new DrawVolStickCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                case EnumFDrawType.竖线类:
                    result = new DrawStickCollection(id, chartLine.StockItems, pen, color, chartLine.FDrawExtraData, chartLine.FDrawParameters, cnSettings, eMultiDay, true, priceFormat);
                    break;
                default:

                    // Any draw type not listed falls back to a plain line; 虚线 first gets a dash
                    // pattern of 2 and 2 on the line's pen.
                    if (chartLine.LineType == EnumFDrawType.虚线)
                        pen.Dashes = new DoubleCollection() { 2, 2 };
                    result = CreateLine(secCode, chartLine, id, pen, LineType, cnSettings, eMultiDay, PreClose, isMainSecurity, lastQuote);
                    break;
            }

            return result;
        }


        /// <summary>
        /// Picks the assist collection whose values drive the main collection: the last one with a
        /// non-null ChartDrawList, else the first entry, else null for a null or empty list. For
        /// [A, B, C] where only B has a draw list the result is B; if none has one it is A.
        /// </summary>
        private ChartItemCollection GetChartDrawList(List<ChartItemCollection> assistCollection)
        {
            ChartItemCollection result = assistCollection !=null ? assistCollection.FirstOrDefault(): null;

            assistCollection?.ForEach((item) => {
                if (item.ChartDrawList!=null)
                {
                    result = item;
                }
            });

            return result;
        }
    }
}
