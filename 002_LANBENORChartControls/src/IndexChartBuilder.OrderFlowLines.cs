/*
 * Builds four parallel money-flow chart lines, one per order class (super, big, mid and small, as
 * named by the CapitalAllDDZDesc fields), and appends them to a ChartLineGroup. The two entry
 * points share one pipeline. First, today's records are turned into StockItem points, as running
 * totals in FillAllDescChartLines or as per-record nets in FillDescChartLines. Next, earlier days
 * are put in front in blocks of 241 entries. The lists are then padded or cut to the length of the
 * price series. Last, HasLongValue picks one scale and ApplyItemState divides every ValueChange by
 * it.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 资金图二等分线方法
/// </summary>
internal sealed partial class IndexChartBuilder
{
    #region 资金流(大单)
    /// <summary>
    /// Produces running-total lines through AddCumulativeNetFlowItems. It returns without adding
    /// any line when the price series is missing or empty, or when today's capital list is missing.
    /// The price series fixes the time axis and the final length of all four lines.
    /// </summary>
    private static void FillAllDescChartLines(List<IndexParam> indexParamsTb, Dictionary<IndexDataType, object> dicData, ChartLineGroup lineGroup)
    {
        var stockItems = dicData[IndexDataType.StockItem] as List<StockItem>;
        if (stockItems == null || stockItems.Count <= 0)
        {
            return;
        }
        // The as-cast yields null when the entry holds another type, and then the group is left
        // unchanged. The dictionary indexer itself throws if the key is absent.
        var capitalItems = dicData[IndexDataType.CapitalDDZDesc] as List<CapitalAllDDZDesc>;
        if (capitalItems == null)
        {
            return;
        }

        List<StockItem> stockItems1 = new List<StockItem>();//超大单
        List<StockItem> stockItems2 = new List<StockItem>();//大单
        List<StockItem> stockItems3 = new List<StockItem>();//中单
        List<StockItem> stockItems4 = new List<StockItem>();//小单

        //更新更新前的数据
        DateTime date = DateTime.Now;
        // Today's records are tied to the date of the last price entry. DateTime.Now is kept only
        // when that entry is null.
        if (stockItems.Last() != null)
        {
            date = stockItems.Last().Date;
        }
        // All four target lists are still empty here. The loader needs that, because it computes
        // ValueChange from target[i - 1], which must be the point it added itself.
        AddCumulativeNetFlowItems(capitalItems, date, stockItems1, stockItems2, stockItems3, stockItems4);

        var value = 0;
        // value is the number of earlier days to show, taken from the first parameter whose Value
        // is not null; zero skips the history step entirely.
        IndexParam pre = indexParamsTb.FirstOrDefault(e => e.Value != null);
        if (pre != null)
        {
            value = (int)pre.Value;
        }
        if (value != 0)
        {
            // One record list per earlier day. The loop starts at 1, so element 0 of this list is
            // never read.
            List<List<CapitalAllDDZDesc>> preItems = dicData[IndexDataType.CapitalAllDDZDesc] as List<List<CapitalAllDDZDesc>>;
            int preCount = value;
            if (preItems?.Count > 1)
            {
                for (int i = 1; i < preItems.Count; i++)
                {
                    List<StockItem> preStockItems1 = new List<StockItem>();//超大单
                    List<StockItem> preStockItems2 = new List<StockItem>();//大单
                    List<StockItem> preStockItems3 = new List<StockItem>();//中单
                    List<StockItem> preStockItems4 = new List<StockItem>();//小单
                    // preCount tracks days still unfilled. It drops once per iteration, whether
                    // that day had records or fell back to the price entries.
                    preCount--;
                    // This treats stockItems as value blocks of 241 entries each, and picks the
                    // last entry of a block. For value = 3: i = 1 gives 722, the end of the third
                    // block; i = 2 gives 481; i = 3 gives 240.
                    int index = (value - i + 1) * 241 - 1;
                    date = stockItems[index].Date;
                    // A null day list falls back to AppendDailyFlowItems, fed with the price
                    // entries whose calendar date matches that block's date.
                    if (preItems[i] != null)
                    {
                        // The records are copied before reversing, so the list stored in dicData
                        // keeps its order.
                        List<CapitalAllDDZDesc> items = new List<CapitalAllDDZDesc>(preItems[i]);
                        items.Reverse();
                        AddCumulativeNetFlowItems(items, date, preStockItems1,
                            preStockItems2, preStockItems3, preStockItems4);
                    }
                    else
                    {
                        var tempStockItems = stockItems.Where(e => e.Date.Date == date.Date).ToList();
                        AppendDailyFlowItems(tempStockItems, preStockItems1,
                            preStockItems2, preStockItems3, preStockItems4);
                    }
                    // Each day is inserted at the front. The i = 1 day therefore ends up just
                    // before today, and the final order runs from the oldest day to today.
                    stockItems1.InsertRange(0, preStockItems1);
                    stockItems2.InsertRange(0, preStockItems2);
                    stockItems3.InsertRange(0, preStockItems3);
                    stockItems4.InsertRange(0, preStockItems4);
                    // This stops after value days even when more day lists are stored.
                    if (i == value)
                    {
                        break;
                    }
                }
            }
            // Days with no stored list become empty markers. Example: value = 3 with two stored
            // lists gives one iteration, leaving preCount = 2, so 482 empty items are prepended.
            if (preCount > 0)
            {
                var tempCount = 241 * preCount;
                List<StockItem> preStockItems = new List<StockItem>();
                for (int i = 0; i < tempCount; i++)
                {
                    // The same empty-item instances are inserted into all four lists, so a change
                    // to one of them shows in every line.
                    preStockItems.Add(new StockItem() { IsEmptyItem = true });
                }
                stockItems1.InsertRange(0, preStockItems);
                stockItems2.InsertRange(0, preStockItems);
                stockItems3.InsertRange(0, preStockItems);
                stockItems4.InsertRange(0, preStockItems);
            }
        }

        //补齐无数据的时间，避免承载数据失败
        if (stockItems1.Count > 0)
        {
            //当日数据分时线
            for (int i = stockItems1.Count; i < stockItems.Count; i++)
            {
                // This extends each line up to the price series length. It copies the last Value
                // forward with the price entry's date and leaves ValueChange at its default. Each
                // new point reads the point just added, so one value repeats to the end.
                stockItems1.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems1[stockItems1.Count - 1].Value
                });
                stockItems2.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems2[stockItems2.Count - 1].Value
                });
                stockItems3.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems3[stockItems3.Count - 1].Value
                });
                stockItems4.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems4[stockItems4.Count - 1].Value
                });
            }
        }
        else
        {
            // With no points at all, every slot gets an empty marker that carries only the price
            // entry's date.
            for (int i = stockItems1.Count; i < stockItems.Count; i++)
            {
                stockItems1.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
                stockItems2.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
                stockItems3.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
                stockItems4.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
            }
        }

        // Prepended history can make the lines longer than the price series, so each line is cut
        // to the first stockItems.Count points.
        if (stockItems1.Count > stockItems.Count)
        {
            stockItems1 = stockItems1.Take(stockItems.Count).ToList();
            stockItems2 = stockItems2.Take(stockItems.Count).ToList();
            stockItems3 = stockItems3.Take(stockItems.Count).ToList();
            stockItems4 = stockItems4.Take(stockItems.Count).ToList();
        }

        // The checks run in line order and stop at the first line that has a long value. One flag
        // then scales all four lines alike.
        var multi = HasLongValue(stockItems1);
        if (!multi)
        {
            multi = HasLongValue(stockItems2);
        }
        if (!multi)
        {
            multi = HasLongValue(stockItems3);
        }
        if (!multi)
        {
            multi = HasLongValue(stockItems4);
        }
        // Only ValueChange is divided; Value keeps its raw amount.
        ApplyItemState(stockItems1, multi);
        ApplyItemState(stockItems2, multi);
        ApplyItemState(stockItems3, multi);
        ApplyItemState(stockItems4, multi);

        // Each label text depends on the multi flag, while each line keeps a fixed color.
        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "以万元为单位" : "以万为单位",
            StockItems = stockItems1,
            Color = "#FCE288"
        });
        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "从万元到亿元" : "从万到亿",
            StockItems = stockItems2,
            Color = "#FFA74F"
        });
        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "从万到亿元" : "从万到亿",
            StockItems = stockItems3,
            Color = "#47B970"
        });
        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "负值表示卖出" : "负数表示卖出",
            StockItems = stockItems4,
            Color = "#6A84A3"
        });
    }
    #endregion

    #region 资金流(大单)
    /// <summary>
    /// Same pipeline as FillAllDescChartLines, except that points come from AddNetFlowItems. There,
    /// Value is each record's own net, not a running total.
    /// </summary>
    private static void FillDescChartLines(List<IndexParam> indexParamsTb, Dictionary<IndexDataType, object> dicData, ChartLineGroup lineGroup)
    {
        var stockItems = dicData[IndexDataType.StockItem] as List<StockItem>;
        if (stockItems == null || stockItems.Count <= 0)
        {
            return;
        }
        var capitalItems = dicData[IndexDataType.CapitalDDZDesc] as List<CapitalAllDDZDesc>;
        if (capitalItems == null)
        {
            return;
        }

        List<StockItem> stockItems1 = new List<StockItem>();//超大单
        List<StockItem> stockItems2 = new List<StockItem>();//大单
        List<StockItem> stockItems3 = new List<StockItem>();//中单
        List<StockItem> stockItems4 = new List<StockItem>();//小单

        //更新更新前的数据
        DateTime date = DateTime.Now;
        if (stockItems.Last() != null)
        {
            date = stockItems.Last().Date;
        }
        // Target lists are empty here, as AddNetFlowItems needs for its ValueChange indexing.
        AddNetFlowItems(capitalItems, date, stockItems1, stockItems2, stockItems3, stockItems4);

        var value = 0;
        IndexParam pre = indexParamsTb.FirstOrDefault(e => e.Value != null);
        if (pre != null)
        {
            value = (int)pre.Value;
        }
        if (value != 0)
        {
            List<List<CapitalAllDDZDesc>> preItems = dicData[IndexDataType.CapitalAllDDZDesc] as List<List<CapitalAllDDZDesc>>;
            int preCount = value;
            if (preItems?.Count > 1)
            {
                // This reverses the list held in dicData in place, which FillAllDescChartLines
                // does not do. The loop then reads from index 1 of the reversed order.
                preItems.Reverse();
                for (int i = 1; i < preItems.Count; i++)
                {
                    List<StockItem> preStockItems1 = new List<StockItem>();//超大单
                    List<StockItem> preStockItems2 = new List<StockItem>();//大单
                    List<StockItem> preStockItems3 = new List<StockItem>();//中单
                    List<StockItem> preStockItems4 = new List<StockItem>();//小单

                    preCount--;
                    // This uses the same 241-entry block arithmetic as the running-total method.
                    // For value = 2: i = 1 gives 481 and i = 2 gives 240.
                    int index = (value - i + 1) * 241 - 1;
                    date = stockItems[index].Date;
                    if (preItems[i] != null)
                    {
                        // The day's records are copied before reversing, so the inner lists in
                        // dicData keep their order.
                        List<CapitalAllDDZDesc> items = new List<CapitalAllDDZDesc>(preItems[i]);
                        items.Reverse();
                        AddNetFlowItems(items, date, preStockItems1,
                            preStockItems2, preStockItems3, preStockItems4);
                    }
                    else
                    {
                        var tempStockItems = stockItems.Where(e => e.Date.Date == date.Date).ToList();
                        AppendDailyFlowItems(tempStockItems, preStockItems1,
                            preStockItems2, preStockItems3, preStockItems4);
                    }
                    // Front insertion again leaves the oldest day first and today's points last.
                    stockItems1.InsertRange(0, preStockItems1);
                    stockItems2.InsertRange(0, preStockItems2);
                    stockItems3.InsertRange(0, preStockItems3);
                    stockItems4.InsertRange(0, preStockItems4);
                    if (i == value)
                    {
                        break;
                    }
                }
            }
            // Days not covered by stored lists are padded with 241 shared empty items each.
            if (preCount > 0)
            {
                var tempCount = 241 * preCount;
                List<StockItem> preStockItems = new List<StockItem>();
                for (int i = 0; i < tempCount; i++)
                {
                    preStockItems.Add(new StockItem() { IsEmptyItem = true });
                }
                stockItems1.InsertRange(0, preStockItems);
                stockItems2.InsertRange(0, preStockItems);
                stockItems3.InsertRange(0, preStockItems);
                stockItems4.InsertRange(0, preStockItems);
            }
        }

        //补齐无数据的时间，避免承载数据失败
        if (stockItems1.Count > 0)
        {
            //当日数据分时线
            for (int i = stockItems1.Count; i < stockItems.Count; i++)
            {
                stockItems1.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems1[stockItems1.Count - 1].Value
                });
                stockItems2.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems2[stockItems2.Count - 1].Value
                });
                stockItems3.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems3[stockItems3.Count - 1].Value
                });
                stockItems4.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    Value = stockItems4[stockItems4.Count - 1].Value
                });
            }
        }
        else
        {
            for (int i = stockItems1.Count; i < stockItems.Count; i++)
            {
                stockItems1.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
                stockItems2.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
                stockItems3.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
                stockItems4.Add(new StockItem()
                {
                    Date = stockItems[i].Date,
                    IsEmptyItem = true
                });
            }
        }

        // Cut the lines back to the price series length after the history was put in front.
        if (stockItems1.Count > stockItems.Count)
        {
            stockItems1 = stockItems1.Take(stockItems.Count).ToList();
            stockItems2 = stockItems2.Take(stockItems.Count).ToList();
            stockItems3 = stockItems3.Take(stockItems.Count).ToList();
            stockItems4 = stockItems4.Take(stockItems.Count).ToList();
        }

        // The first line with a long value switches all four lines to the larger divisor.
        var multi = HasLongValue(stockItems1);
        if (!multi)
        {
            multi = HasLongValue(stockItems2);
        }
        if (!multi)
        {
            multi = HasLongValue(stockItems3);
        }
        if (!multi)
        {
            multi = HasLongValue(stockItems4);
        }
        ApplyItemState(stockItems1, multi);
        ApplyItemState(stockItems2, multi);
        ApplyItemState(stockItems3, multi);
        ApplyItemState(stockItems4, multi);

        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "以万元为单位" : "以万为单位",
            StockItems = stockItems1,
            Color = "#FCE288"
        });
        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "从万元到亿元" : "从万到亿",
            StockItems = stockItems2,
            Color = "#FFA74F"
        });
        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "从万到亿元" : "从万到亿",
            StockItems = stockItems3,
            Color = "#47B970"
        });
        lineGroup.Lines.Add(new ChartLine()
        {
            LineName = multi ? "负值表示卖出" : "负数表示卖出",
            StockItems = stockItems4,
            Color = "#6A84A3"
        });
    }
    #endregion

    #region 数据验证-1
    /// <summary>
    /// This reports whether any point's rounded absolute Value has more than nine digits. Example:
    /// -1,500,000,000 formats as "1500000000", which has 10 characters, so the result is true;
    /// 999,999,999.4 formats to nine digits and gives false. An empty list gives false.
    /// </summary>
    private static bool HasLongValue(List<StockItem> itemList)
    {
        var multi = false;
        foreach (var item in itemList)
        {
            if (Math.Abs(item.Value).ToString("#0").Length > 9)
            {
                multi = true;
                break;
            }
        }
        return multi;
    }
    #endregion

    #region 数据分割-1
    /// <summary>
    /// This divides ValueChange on every item, by 10,000 when multi is false and by 100,000,000
    /// when true. Shared item instances are divided once for each list they appear in.
    /// </summary>
    private static void ApplyItemState(List<StockItem> itemList, bool multi)
    {
        if (!multi)
        {
            itemList.ForEach(e => e.ValueChange /= 10000.0);
        }
        else
        {
            itemList.ForEach(e => e.ValueChange /= 100000000.0);
        }
    }
    #endregion

    #region 加载数据-1
    /// <summary>
    /// This appends one point per record to each of the four lists. Value is the record's net, and
    /// ValueChange is the step from the previous record's net. Example nets 5, -2, 4 give changes
    /// 0, -7, 6. Each target list must start empty, because index i - 1 is read from it.
    /// </summary>
    private static void AddNetFlowItems(List<CapitalAllDDZDesc> sourcelItems, DateTime date, List<StockItem> targetItemList1, List<StockItem> targetItemList2, List<StockItem> targetItemList3, List<StockItem> targetItemList4)
    {
        for (int i = 0; i < sourcelItems.Count; i++)
        {
            // The point time comes from lTime through DateTimeUtil.GetDateTime; the date argument
            // does not affect it.
            var pre = DateTimeUtil.GetDateTime((int)sourcelItems[i].lTime);
            // The net for each class is In ZD plus In BD, minus Out ZD and Out BD.
            double value1 = sourcelItems[i].fSuperInZDAmt + sourcelItems[i].fSuperInBDAmt - sourcelItems[i].fSuperOutZDAmt - sourcelItems[i].fSuperOutBDAmt;
            double value2 = sourcelItems[i].fBigInZDAmt + sourcelItems[i].fBigInBDAmt - sourcelItems[i].fBigOutZDAmt - sourcelItems[i].fBigOutBDAmt;
            double value3 = sourcelItems[i].fMidInZDAmt + sourcelItems[i].fMidInBDAmt - sourcelItems[i].fMidOutZDAmt - sourcelItems[i].fMidOutBDAmt;
            double value4 = sourcelItems[i].fSmallInZDAmt + sourcelItems[i].fSmallInBDAmt - sourcelItems[i].fSmallOutZDAmt - sourcelItems[i].fSmallOutBDAmt;
            // The first record has no earlier point, so its change is zero.
            if (i == 0)
            {
                targetItemList1.Add(new StockItem()
                {
                    Date = pre,
                    Value = value1,
                    ValueChange = 0
                });
                targetItemList2.Add(new StockItem()
                {
                    Date = pre,
                    Value = value2,
                    ValueChange = 0
                });
                targetItemList3.Add(new StockItem()
                {
                    Date = pre,
                    Value = value3,
                    ValueChange = 0
                });
                targetItemList4.Add(new StockItem()
                {
                    Date = pre,
                    Value = value4,
                    ValueChange = 0
                });
            }
            else
            {
                // The previous point is read from the target list at i - 1. That is only this
                // record's predecessor if the list started empty.
                targetItemList1.Add(new StockItem()
                {
                    Date = pre,
                    Value = value1,
                    ValueChange = value1 - targetItemList1[i - 1].Value
                });
                targetItemList2.Add(new StockItem()
                {
                    Date = pre,
                    Value = value2,
                    ValueChange = value2 - targetItemList2[i - 1].Value
                });
                targetItemList3.Add(new StockItem()
                {
                    Date = pre,
                    Value = value3,
                    ValueChange = value3 - targetItemList3[i - 1].Value
                });
                targetItemList4.Add(new StockItem()
                {
                    Date = pre,
                    Value = value4,
                    ValueChange = value4 - targetItemList4[i - 1].Value
                });
            }
        }
    }
    #endregion

    #region 加载数据-1
    /// <summary>
    /// This appends running totals: each Value is the sum of the nets of records 0 through i.
    /// Example nets 5, -2, 4 give Values 5, 3, 7 and changes 0, -2, 4. As with AddNetFlowItems, the
    /// target lists must start empty.
    /// </summary>
    private static void AddCumulativeNetFlowItems(List<CapitalAllDDZDesc> sourcelItems, DateTime date, List<StockItem> targetItemList1, List<StockItem> targetItemList2, List<StockItem> targetItemList3, List<StockItem> targetItemList4)
    {
        for (int i = 0; i < sourcelItems.Count; i++)
        {
            // The point time is built by DateAtMinuteOfDay from the given day and the record's
            // lTime.
            var pre = DateAtMinuteOfDay(date, (int)sourcelItems[i].lTime);
            double value1 = sourcelItems[i].fSuperInZDAmt + sourcelItems[i].fSuperInBDAmt - sourcelItems[i].fSuperOutZDAmt - sourcelItems[i].fSuperOutBDAmt;
            double value2 = sourcelItems[i].fBigInZDAmt + sourcelItems[i].fBigInBDAmt - sourcelItems[i].fBigOutZDAmt - sourcelItems[i].fBigOutBDAmt;
            double value3 = sourcelItems[i].fMidInZDAmt + sourcelItems[i].fMidInBDAmt - sourcelItems[i].fMidOutZDAmt - sourcelItems[i].fMidOutBDAmt;
            double value4 = sourcelItems[i].fSmallInZDAmt + sourcelItems[i].fSmallInBDAmt - sourcelItems[i].fSmallOutZDAmt - sourcelItems[i].fSmallOutBDAmt;
            if (i == 0)
            {
                targetItemList1.Add(new StockItem()
                {
                    Date = pre,
                    Value = value1,
                    ValueChange = 0
                });
                targetItemList2.Add(new StockItem()
                {
                    Date = pre,
                    Value = value2,
                    ValueChange = 0
                });
                targetItemList3.Add(new StockItem()
                {
                    Date = pre,
                    Value = value3,
                    ValueChange = 0
                });
                targetItemList4.Add(new StockItem()
                {
                    Date = pre,
                    Value = value4,
                    ValueChange = 0
                });
            }
            else
            {
                // This sums the nets of all records before i; adding the current net gives the
                // running total at i.
                List<CapitalAllDDZDesc> temp1 = sourcelItems.Take(i).ToList();
                double sum11 = temp1.Sum(e => e.fSuperInZDAmt) + temp1.Sum(e => e.fSuperInBDAmt) - temp1.Sum(e => e.fSuperOutZDAmt) - temp1.Sum(e => e.fSuperOutBDAmt);
                double sum12 = temp1.Sum(e => e.fBigInZDAmt) + temp1.Sum(e => e.fBigInBDAmt) - temp1.Sum(e => e.fBigOutZDAmt) - temp1.Sum(e => e.fBigOutBDAmt);
                double sum13 = temp1.Sum(e => e.fMidInZDAmt) + temp1.Sum(e => e.fMidInBDAmt) - temp1.Sum(e => e.fMidOutZDAmt) - temp1.Sum(e => e.fMidOutBDAmt);
                double sum14 = temp1.Sum(e => e.fSmallInZDAmt) + temp1.Sum(e => e.fSmallInBDAmt) - temp1.Sum(e => e.fSmallOutZDAmt) - temp1.Sum(e => e.fSmallOutBDAmt);

                // Since the previous point holds the total through i - 1, ValueChange works out to
                // this record's own net.
                targetItemList1.Add(new StockItem()
                {
                    Date = pre,
                    Value = value1 + sum11,
                    ValueChange = value1 + sum11 - targetItemList1[i - 1].Value
                });
                targetItemList2.Add(new StockItem()
                {
                    Date = pre,
                    Value = value2 + sum12,
                    ValueChange = value2 + sum12 - targetItemList2[i - 1].Value
                });
                targetItemList3.Add(new StockItem()
                {
                    Date = pre,
                    Value = value3 + sum13,
                    ValueChange = value3 + sum13 - targetItemList3[i - 1].Value
                });
                targetItemList4.Add(new StockItem()
                {
                    Date = pre,
                    Value = value4 + sum14,
                    ValueChange = value4 + sum14 - targetItemList4[i - 1].Value
                });
            }
        }
    }
    #endregion
}
