/*
 * Turns capital-flow and main-position records into chart series that line up with the K-line
 * bars, and packs them into ChartLineGroup objects. Each builder reads its inputs from the data
 * dictionary by IndexDataType, turns each record into a StockItem with a date, and merges that
 * list against the bar dates in one forward pass. Bars with no record get a zero or empty
 * placeholder. Rolling-window lines come from CalculateRollingSums, wrapped by
 * CalculateMovingAverageItems or AddMovingAverageLine. All members are static and share no state,
 * so each call depends only on its arguments.
 */
using LANBENOR.ChartControls;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class IndexChartBuilder
{
    /// <summary>
    /// Fills four lists with running totals of net flow (inflow minus outflow) for the super, big,
    /// mid and small tiers. The lists must be empty on entry, because item i is compared with
    /// yellowItems[i - 1] and so on, which assumes list position equals record position. Example:
    /// per-record yellow nets of 5, -2 and 3 give Values of 5, 3 and 6 and ValueChanges of 0, -2
    /// and 3.
    /// </summary>
    private static void AddNetFlowItems(List<CapitalDDZDesc> resultArray, DateTime initDate,
        List<StockItem> yellowItems, List<StockItem> redItems, List<StockItem> blueItems, List<StockItem> greenItems)
    {
        for (int i = 0; i < resultArray.Count; i++)
        {
            // The timestamp is built from initDate plus lTime, which is passed as a minute-of-day
            // count, so every point falls on the same calendar day.
            DateTime time = DateAtMinuteOfDay(initDate, (int)resultArray[i].lTime);

            double yellowValue = resultArray[i].fSuperInAmt - resultArray[i].fSuperOutAmt;
            double redValue = resultArray[i].fBigInAmt - resultArray[i].fBigOutAmt;
            double blueValue = resultArray[i].fMidInAmt - resultArray[i].fMidOutAmt;
            double greenValue = resultArray[i].fSmallInAmt - resultArray[i].fSmallOutAmt;

            // The first point has no predecessor, so its change is fixed at 0 and its value is
            // only its own net.
            if (i == 0)
            {
                yellowItems.Add(new StockItem { Date = time, Value = yellowValue, ValueChange = 0 });
                redItems.Add(new StockItem { Date = time, Value = redValue, ValueChange = 0 });
                blueItems.Add(new StockItem { Date = time, Value = blueValue, ValueChange = 0 });
                greenItems.Add(new StockItem { Date = time, Value = greenValue, ValueChange = 0 });
            }
            else
            {
                // Sums every earlier record again on each pass, so the total cost grows with the
                // square of the record count. Adding the current net gives the running total up to
                // and including record i.
                List<CapitalDDZDesc> temp = resultArray.Take(i).ToList();
                double initYellowValue = temp.Sum(p => p.fSuperInAmt) - temp.Sum(p => p.fSuperOutAmt);
                double initRedValue = temp.Sum(p => p.fBigInAmt) - temp.Sum(p => p.fBigOutAmt);
                double initBlueValue = temp.Sum(p => p.fMidInAmt) - temp.Sum(p => p.fMidOutAmt);
                double initGreenValue = temp.Sum(p => p.fSmallInAmt) - temp.Sum(p => p.fSmallOutAmt);
                yellowItems.Add(new StockItem { Date = time, Value = yellowValue + initYellowValue, ValueChange = yellowValue + initYellowValue - yellowItems[i - 1].Value });
                redItems.Add(new StockItem { Date = time, Value = redValue + initRedValue, ValueChange = redValue + initRedValue - redItems[i - 1].Value });
                blueItems.Add(new StockItem { Date = time, Value = blueValue + initBlueValue, ValueChange = blueValue + initBlueValue - blueItems[i - 1].Value });
                greenItems.Add(new StockItem { Date = time, Value = greenValue + initGreenValue, ValueChange = greenValue + initGreenValue - greenItems[i - 1].Value });
            }
        }
    }

    /// <summary>
    /// Unlike AddNetFlowItems, each point is the net of its own record only, with no running total.
    /// ValueChange is the step from the previous record's net, so nets of 5, -2 and 3 give changes
    /// of 0, -7 and 5. The target lists must again start empty so that index i - 1 refers to the
    /// previous record.
    /// </summary>
    private static void AppendDailyFlowItems(List<CapitalDDZDesc> resultArray,
        List<StockItem> yellowItems, List<StockItem> redItems, List<StockItem> blueItems, List<StockItem> greenItems)
    {
        for (int i = 0; i < resultArray.Count; i++)
        {
            // Here lTime is converted by the GetDateTime extension instead of being treated as a
            // minute of the day.
            DateTime time = ((int)resultArray[i].lTime).GetDateTime();

            double yellowValue = resultArray[i].fSuperInAmt - resultArray[i].fSuperOutAmt;
            double redValue = resultArray[i].fBigInAmt - resultArray[i].fBigOutAmt;
            double blueValue = resultArray[i].fMidInAmt - resultArray[i].fMidOutAmt;
            double greenValue = resultArray[i].fSmallInAmt - resultArray[i].fSmallOutAmt;

            if (i == 0)
            {
                yellowItems.Add(new StockItem { Date = time, Value = yellowValue, ValueChange = 0 });
                redItems.Add(new StockItem { Date = time, Value = redValue, ValueChange = 0 });
                blueItems.Add(new StockItem { Date = time, Value = blueValue, ValueChange = 0 });
                greenItems.Add(new StockItem { Date = time, Value = greenValue, ValueChange = 0 });
            }
            else
            {
                yellowItems.Add(new StockItem { Date = time, Value = yellowValue, ValueChange = yellowValue - yellowItems[i - 1].Value });
                redItems.Add(new StockItem { Date = time, Value = redValue, ValueChange = redValue - redItems[i - 1].Value });
                blueItems.Add(new StockItem { Date = time, Value = blueValue, ValueChange = blueValue - blueItems[i - 1].Value });
                greenItems.Add(new StockItem { Date = time, Value = greenValue, ValueChange = greenValue - greenItems[i - 1].Value });
            }
        }
    }

    /// <summary>
    /// Builds a daily histogram of one net-flow measure, picked by the index name, plus three
    /// rolling lines over it with periods 5, 10 and 20. It needs K-line bars, a quote and a
    /// non-empty capital-flow list, and returns an empty group when any of them is missing.
    /// paramsList is not read.
    /// </summary>
    public static ChartLineGroup BuildMovingAverageChart(IndexInfo stockIndex, List<IndexParam> paramsList, Dictionary<IndexDataType, object> dataDict)
    {
        ChartLine l_1;
        ChartLine l_2;
        ChartLine l_3;
        ChartLine l_4;

        ChartLineGroup lineGroup = new ChartLineGroup();
        if (!dataDict.ContainsKey(IndexDataType.KLine) || !dataDict.ContainsKey(IndexDataType.CapitalFlow))
        {
            return lineGroup;
        }
        List<StockItem> sala = dataDict[IndexDataType.KLine] as List<StockItem>;
        SecQuote quote = dataDict[IndexDataType.Quote] as SecQuote;
        List<CapitalAllDDZDesc> capitalAllDDZDescs = dataDict[IndexDataType.CapitalFlow] as List<CapitalAllDDZDesc>;
        // The quote is only checked for null here; neither it nor ltg below feeds into any line.
        if (sala == null || sala.Count <= 0 || quote == null || capitalAllDDZDescs == null || capitalAllDDZDescs.Count <= 0)
        {
            return lineGroup;
        }
        long ltg = quote.fLtg;
        List<StockItem> yc = new List<StockItem>();
        List<StockItem> list = new List<StockItem>();
        // Holds the label of the histogram line, not a colour. It stays empty when the index name
        // matches none of the branches.
        string color = string.Empty;
        // Each branch picks one in/out amount pair. Value is the difference rounded through float,
        // while ValueChange keeps the full double difference of the same pair. If the name matches
        // no branch, yc stays empty and the aligned series below contains only zero placeholders.
        if (stockIndex.IndexName == "力度O_日")
        {
            color = "力度O_日";
            capitalAllDDZDescs.ForEach(delegate (CapitalAllDDZDesc p)
            {
                double valueChange = p.fSuperInBDAmt - p.fSuperOutBDAmt;
                double value = (double)((float)(p.fSuperInBDAmt - p.fSuperOutBDAmt));
                StockItem item = new StockItem
                {
                    Date = ((int)p.lTime).GetDateTime(),
                    Value = value,
                    ValueChange = valueChange
                };
                yc.Add(item);
            });
        }
        else if (stockIndex.IndexName == "力度A_日")
        {
            color = "力度1_日";
            capitalAllDDZDescs.ForEach(delegate (CapitalAllDDZDesc p)
            {
                double valueChange = p.fSuperInZDAmt - p.fSuperOutZDAmt;
                double value = (double)((float)(p.fSuperInZDAmt - p.fSuperOutZDAmt));
                StockItem item = new StockItem
                {
                    Date = ((int)p.lTime).GetDateTime(),
                    Value = value,
                    ValueChange = valueChange
                };
                yc.Add(item);
            });
        }
        else if (stockIndex.IndexName == "力度D_日")
        {
            color = "力度D_日";
            capitalAllDDZDescs.ForEach(delegate (CapitalAllDDZDesc p)
            {
                double valueChange = p.fSmallInBDAmt - p.fSmallOutBDAmt;
                double value = (double)((float)(p.fSmallInBDAmt - p.fSmallOutBDAmt));
                StockItem item = new StockItem
                {
                    Date = ((int)p.lTime).GetDateTime(),
                    Value = value,
                    ValueChange = valueChange
                };
                yc.Add(item);
            });
        }
        else if (stockIndex.IndexName == "力度C_日")
        {
            color = "力度C_日";
            capitalAllDDZDescs.ForEach(delegate (CapitalAllDDZDesc p)
            {
                double valueChange = p.fBigInBDAmt - p.fBigOutBDAmt;
                double value = (double)((float)(p.fBigInBDAmt - p.fBigOutBDAmt));
                StockItem item = new StockItem
                {
                    Date = ((int)p.lTime).GetDateTime(),
                    Value = value,
                    ValueChange = valueChange
                };
                yc.Add(item);
            });
        }
        // Merges two date-sorted sequences: bars and flow points. index only moves forward, and a
        // flow point dated before the current bar is skipped. Example with bars d1, d2, d3 and one
        // flow point at d2: d1 is earlier than d2, so it gets a zero placeholder; d2 matches and
        // takes the flow point, and index reaches the end; d3 then takes the zero branch below.
        int index = 0;
        for (int i = 0; i < sala.Count; i++)
        {
            StockItem item2 = sala[i];
            for (; index < yc.Count; index++)
            {
                if (item2.Date == yc[index].Date)
                {
                    list.Add(yc[index]);
                    // Moves past the matched point before the break, because break skips the
                    // for-increment, so the same point is never reused for the next bar.
                    index++;
                    break;
                }
                else if (item2.Date < yc[index].Date)
                {
                    list.Add(new StockItem
                    {
                        Date = item2.Date,
                        Value = 0.0
                    });
                    break;
                }
            }
            // Once every flow point is used up, index is pushed one past the end. That marks the
            // flow list as exhausted, so every later bar takes the zero-placeholder branch instead
            // of re-entering the inner loop.
            if (index == yc.Count)
            {
                index++;
            }
            else if (index > yc.Count)
            {
                list.Add(new StockItem
                {
                    Date = item2.Date,
                    Value = 0.0
                });
            }
        }
        int day_1 = 5;
        int day_2 = 10;
        int day_3 = 20;
        string colors_1 = "#FF0000";
        string colors_2 = "#0000FF";
        string colors_3 = "#4256fa";
        string color2 = "#00FF00";
        // Records the three periods as a text like "5-10-20" for display. It must stay in step
        // with day_1 to day_3.
        lineGroup.Cycle = string.Format("{0}-{1}-{2}", day_1, day_2, day_3);
        // These three lines use DefaultAlgorithm.CreateMaItems, while the capital chart below uses
        // the local CalculateMovingAverageItems.
        List<StockItem> items = DefaultAlgorithm.CreateMaItems(day_1, list);
        List<StockItem> items2 = DefaultAlgorithm.CreateMaItems(day_2, list);
        List<StockItem> items3 = DefaultAlgorithm.CreateMaItems(day_3, list);
        lineGroup.Lines.Add(l_1 = new ChartLine
        {
            LineName = string.Format("MA{0}", day_1),
            StockItems = items,
            Color = colors_1
        });
        lineGroup.Lines.Add(l_2 = new ChartLine
        {
            LineName = string.Format("MA{0}", day_2),
            StockItems = items2,
            Color = colors_2
        });
        lineGroup.Lines.Add(l_3 = new ChartLine
        {
            LineName = string.Format("MA{0}", day_3),
            StockItems = items3,
            Color = colors_3
        });
        // The aligned raw series itself is drawn as a histogram, named after the chosen index
        // label.
        lineGroup.Lines.Add(l_4 = new ChartLine
        {
            LineName = color,
            StockItems = list,
            Color = color2,
            LineDrawType = DrawType.Histogram1
        });
        return lineGroup;
    }

    /// <summary>
    /// Works like BuildMovingAverageChart but always uses the super in/out pair with the BD suffix,
    /// takes periods 3, 5 and 10, and builds its rolling lines with CalculateMovingAverageItems. It
    /// has the same input checks and returns an empty group when they fail.
    /// </summary>
    public static ChartLineGroup BuildCapitalMovingAverageChart(IndexInfo stockIndex, List<IndexParam> paramsList, Dictionary<IndexDataType, object> dataDict)
    {
        ChartLine l_1;
        ChartLine l_2;
        ChartLine l_3;
        ChartLine l_4;

        ChartLineGroup lineGroup = new ChartLineGroup();
        if (!dataDict.ContainsKey(IndexDataType.KLine) || !dataDict.ContainsKey(IndexDataType.CapitalFlow))
        {
            return lineGroup;
        }
        List<StockItem> stockItems = dataDict[IndexDataType.KLine] as List<StockItem>;
        List<CapitalAllDDZDesc> capitalAllDDZDescs = dataDict[IndexDataType.CapitalFlow] as List<CapitalAllDDZDesc>;
        SecQuote quote = dataDict[IndexDataType.Quote] as SecQuote;
        if (stockItems == null || stockItems.Count <= 0 || quote == null || capitalAllDDZDescs == null || capitalAllDDZDescs.Count <= 0)
        {
            return lineGroup;
        }
        List<StockItem> yc = new List<StockItem>();
        List<StockItem> list = new List<StockItem>();
        capitalAllDDZDescs.ForEach(delegate (CapitalAllDDZDesc p)
        {
            double valueChange = p.fSuperInBDAmt - p.fSuperOutBDAmt;
            double value = (double)((float)(p.fSuperInBDAmt - p.fSuperOutBDAmt));
            StockItem item = new StockItem
            {
                Date = ((int)p.lTime).GetDateTime(),
                Value = value,
                ValueChange = valueChange
            };
            yc.Add(item);
        });
        // Same forward merge as in BuildMovingAverageChart: a matched bar takes its flow point, a
        // bar with no point gets a zero placeholder, and pushing index past the end marks the flow
        // list as used up.
        int index = 0;
        for (int i = 0; i < stockItems.Count; i++)
        {
            StockItem item = stockItems[i];
            for (; index < yc.Count; index++)
            {
                if (item.Date == yc[index].Date)
                {
                    list.Add(yc[index]);
                    index++;
                    break;
                }
                else if (item.Date < yc[index].Date)
                {
                    list.Add(new StockItem
                    {
                        Date = item.Date,
                        Value = 0.0
                    });
                    break;
                }
            }
            if (index == yc.Count)
            {
                index++;
            }
            else if (index > yc.Count)
            {
                list.Add(new StockItem
                {
                    Date = item.Date,
                    Value = 0.0
                });
            }
        }
        // The periods decide how many leading placeholders each line has. With 10 bars, the
        // period-10 line holds nine empty items followed by a single value.
        int day_1 = 3;
        int day_2 = 5;
        int day_3 = 10;
        string color = "#FF0000";
        string color2 = "#4256fa";
        string color3 = "#00FF00";
        string color4 = "#FF0000";
        lineGroup.Cycle = string.Format("{0}-{1}-{2}", day_1, day_2, day_3);
        List<StockItem> items = CalculateMovingAverageItems(day_1, list);
        List<StockItem> items2 = CalculateMovingAverageItems(day_2, list);
        List<StockItem> items3 = CalculateMovingAverageItems(day_3, list);
        lineGroup.Lines.Add(l_1 = new ChartLine
        {
            LineName = "力度A_日日MA3",
            StockItems = items,
            Color = color2
        });
        lineGroup.Lines.Add(l_2 = new ChartLine
        {
            LineName = "力度A_日日MA5",
            StockItems = items2,
            Color = color3
        });
        lineGroup.Lines.Add(l_3 = new ChartLine
        {
            LineName = "力度A_日日MA10",
            StockItems = items3,
            Color = color4
        });
        lineGroup.Lines.Add(l_4 = new ChartLine
        {
            LineName = "力度A_日日",
            StockItems = list,
            Color = color,
            LineDrawType = DrawType.Histogram1
        });
        return lineGroup;
    }

    /// <summary>
    /// Turns the window sums from CalculateRollingSums into chart items. The values are the sums
    /// themselves, not divided by day. The leading positions that have no full window are marked
    /// IsEmptyItem and keep the input dates, so the output is as long as the input. Example: day 3
    /// and values 1, 2, 3, 4 give two empty items, then 6 dated at item 2 and 9 dated at item 3
    /// with a change of 3.
    /// </summary>
    public static List<StockItem> CalculateMovingAverageItems(int day, List<StockItem> stockItems)
    {
        List<double> list = CalculateRollingSums(day, stockItems);
        List<StockItem> list2 = new List<StockItem>(stockItems.Count);
        // Equals day - 1 when there are at least day items. When there are fewer, the sum list is
        // empty and every position becomes an empty item.
        int num2 = stockItems.Count - list.Count;
        for (int i = 0; i < num2; i++)
        {
            StockItem stockItem = new StockItem
            {
                IsEmptyItem = true,
                Date = stockItems[i].Date
            };
            list2.Add(stockItem);
        }
        for (int i = 0; i < list.Count; i++)
        {
            double value = list[i];
            StockItem stockItem = new StockItem
            {
                Value = value,
                Date = stockItems[i + day - 1].Date,
                ValueChange = 0.0
            };
            if (i != 0)
            {
                stockItem.ValueChange = list[i] - list[i - 1];
            }
            list2.Add(stockItem);
        }
        return list2;
    }

    /// <summary>
    /// Returns one sum for each full window of length day, found with a sliding update: the oldest
    /// value is subtracted and the newest added, so each step costs the same whatever the window
    /// size. Example: day 3 over 1, 2, 3, 4 gives 6, then 6 - 1 + 4 = 9. With fewer than day items
    /// the result is an empty list. Callers use a day of at least 1.
    /// </summary>
    public static List<double> CalculateRollingSums(int day, List<StockItem> stockItemLsit)
    {
        int num = stockItemLsit.Count - day + 1;
        if (num < 0)
        {
            num = 0;
        }
        List<double> list = new List<double>(num);
        if (num == 0)
        {
            return list;
        }
        double item = 0.0;
        for (int i = 0; i < day; i++)
        {
            item += stockItemLsit[i].Value;
        }
        list.Add(item);
        for (int i = 0; i < num - 1; i++)
        {
            item -= stockItemLsit[i].Value;
            item += stockItemLsit[i + day].Value;
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Builds a daily line of main-force position as a share of ltg, plus an optional dashed line
    /// at the open price. Both come from main-position records aligned to the K-line bars. It
    /// returns an empty group when the K-line or main-position data is missing or empty. paramsList
    /// is not read.
    /// </summary>
    public static ChartLineGroup BuildMainPositionChart(IndexInfo stockIndex, List<IndexParam> paramsList, Dictionary<IndexDataType, object> dataDict)
    {
        int num;
        ChartLine l_1;
        ChartLine l_2;
        List<StockItem> alias;
        List<StockItem> list;

        ChartLineGroup lineGroup = new ChartLineGroup();
        if (!dataDict.ContainsKey(IndexDataType.KLine) || !dataDict.ContainsKey(IndexDataType.MainPosition))
        {
            return lineGroup;
        }
        List<StockItem> stockItems = dataDict[IndexDataType.KLine] as List<StockItem>;
        List<MainPositionDesc> mainPositionDescs = dataDict[IndexDataType.MainPosition] as List<MainPositionDesc>;
        if (stockItems == null || stockItems.Count <= 0 || mainPositionDescs == null || mainPositionDescs.Count <= 0)
        {
            return lineGroup;
        }
        alias = new List<StockItem>();
        List<StockItem> tempStockItems = new List<StockItem>();
        List<StockItem> tempStockItems2 = new List<StockItem>();
        list = new List<StockItem>();
        for (num = 0; num < mainPositionDescs.Count; num++)
        {
            double value = 0.0;
            // A zero ltg would mean dividing by zero, so the floor value 0.02 is used. Otherwise
            // the ratio is clamped to the range 0.02 to 0.98. For example, 10 of 1000 is 0.01 and
            // becomes 0.02, and 50 of 1000 stays at 0.05.
            if (mainPositionDescs[num].iLtg == 0L)
            {
                value = 0.02;
            }
            else
            {
                value = (double)mainPositionDescs[num].iNowPosition / (double)mainPositionDescs[num].iLtg;
                if (value < 0.02)
                {
                    value = 0.02;
                }
                else if (value > 0.98)
                {
                    value = 0.98;
                }
            }
            StockItem item = new StockItem
            {
                Date = mainPositionDescs[num].lDate.ToString().ConvertFromDate()
            };
            item.Value = value;
            if (num == 0)
            {
                item.ValueChange = 0.0;
            }
            else
            {
                // The change is taken from the previously added record, not from the previous bar,
                // because alignment to the bars has not happened yet.
                item.ValueChange = item.Value - alias[alias.Count - 1].Value;
            }
            // This second series carries the same ratio and date, with Open set to iJjg, and keeps
            // the same index as alias so the merge can take both from one position.
            StockItem item2 = new StockItem
            {
                Date = mainPositionDescs[num].lDate.ToString().ConvertFromDate(),
                Value = value,
                Open = (double)mainPositionDescs[num].iJjg
            };
            tempStockItems2.Add(item2);
            alias.Add(item);
        }
        // Forward merge against the bar dates, moving through alias and tempStockItems2 together.
        int index = 0;
        for (int i = 0; i < stockItems.Count; i++)
        {
            StockItem item = stockItems[i];
            for (; index < alias.Count; index++)
            {
                if (item.Date == alias[index].Date)
                {
                    tempStockItems.Add(alias[index]);
                    list.Add(tempStockItems2[index]);
                    index++;
                    break;
                }
                else if (item.Date < alias[index].Date)
                {
                    // For a bar between records, the position line repeats the last record's
                    // ratio. Since ratios are clamped to at least 0.02, that value always passes
                    // the 1E-06 check once a record has been passed. Before the first record there
                    // is no earlier value, so the bar is marked empty. The open-price series gets
                    // an empty item either way.
                    double value2 = 0.0;
                    if (index - 1 >= 0)
                    {
                        value2 = alias[index - 1].Value;
                    }
                    tempStockItems.Add(new StockItem
                    {
                        Date = item.Date,
                        Value = (value2 > 1E-06) ? value2 : 0.0,
                        IsEmptyItem = (value2 < 1E-06)
                    });
                    list.Add(new StockItem
                    {
                        Date = item.Date,
                        Value = 0.0,
                        IsEmptyItem = true
                    });
                    break;
                }
            }
            // Pushing index past the end after the last record makes every later bar an empty item
            // in both series, with no carried value.
            if (index == alias.Count)
            {
                index++;
            }
            else if (index > alias.Count)
            {
                tempStockItems.Add(new StockItem
                {
                    Date = item.Date,
                    Value = 0.0,
                    IsEmptyItem = true
                });
                list.Add(new StockItem
                {
                    Date = item.Date,
                    Value = 0.0,
                    IsEmptyItem = true
                });
            }
        }
        string color = "#FFA54F";
        lineGroup.Lines.Add(l_1 = new ChartLine
        {
            LineName = "主力仓位日",
            StockItems = tempStockItems,
            Color = color
        });
        // The open-price series is added under an empty name and colour, and the same list is used
        // again below for the visible dashed line.
        lineGroup.Lines.Add(l_2 = new ChartLine
        {
            LineName = string.Empty,
            StockItems = list,
            Color = string.Empty
        });
        // The dashed line is only added when at least one item has a positive value. Any matched
        // record qualifies, because its ratio is at least 0.02.
        if (list.Count((StockItem p) => p.Value > 0.0) > 0)
        {
            lineGroup.Lines.Add(new ChartLine
            {
                LineName = "开仓线",
                StockItems = list,
                Color = "#C71585",
                LineDrawType = DrawType.Dash3,
                TitleVisible = false,
                TradePointType = TradePoint.None
            });
        }
        return lineGroup;
    }

    /// <summary>
    /// Builds net flow for each record as super-plus-big inflow minus the matching outflows, scaled
    /// down by 1e8, and hands it to AddMovingAverageLine. Nothing is added unless both the K-line
    /// list and the capital-flow list are present and non-empty. This path expects CapitalDDZDesc
    /// records, while AddAllFlowLines expects CapitalAllDDZDesc.
    /// </summary>
    private static void AddNetFlowLines(Dictionary<IndexDataType, object> dataDict, ChartLineGroup lineGroup, double day)
    {
        List<StockItem> levelItems = dataDict[IndexDataType.KLine] as List<StockItem>;
        if (levelItems != null && levelItems.Count > 0)
        {
            List<CapitalDDZDesc> resultArray = dataDict[IndexDataType.CapitalFlow] as List<CapitalDDZDesc>;
            if (resultArray != null && resultArray.Count > 0)
            {
                List<StockItem> items = new List<StockItem>();
                foreach (CapitalDDZDesc i in resultArray)
                {
                    DateTime time = ((int)i.lTime).GetDateTime();
                    double num = i.fSuperInAmt + i.fBigInAmt - i.fSuperOutAmt - i.fBigOutAmt;
                    StockItem item = new StockItem
                    {
                        Date = time,
                        Value = num / 100000000.0
                    };
                    items.Add(item);
                }
                AddMovingAverageLine(day, items, levelItems, lineGroup);
            }
        }
    }

    /// <summary>
    /// Adds two lines to the group: a zero line with one item for each bar, and window sums of
    /// indexItems aligned to the bars and drawn with a fill style. d is cast to int, so 5.9 acts as
    /// 5. Unlike CalculateMovingAverageItems, the leading positions without a full window get a
    /// Value of 0 and are not marked empty.
    /// </summary>
    private static void AddMovingAverageLine(double d, List<StockItem> indexItems, List<StockItem> levelItems, ChartLineGroup lineGroup)
    {
        int num;
        int num3;
        List<StockItem> tempStockItems = new List<StockItem>();
        List<StockItem> source = new List<StockItem>();
        List<double> list = CalculateRollingSums((int)d, indexItems);
        List<StockItem> list2 = new List<StockItem>();
        int emptyCount = indexItems.Count - list.Count;
        for (int i = 0; i < emptyCount; i++)
        {
            StockItem item = new StockItem
            {
                Value = 0.0,
                Date = indexItems[i].Date
            };
            list2.Add(item);
        }
        for (int i = 0; i < list.Count; i++)
        {
            StockItem item = new StockItem
            {
                Value = list[i],
                Date = indexItems[i + (int)d - 1].Date
            };
            list2.Add(item);
        }
        // Same forward merge as in the builders above. tempStockItems gets a zero item for every
        // bar before the merge runs, so it always matches the bar count.
        num = 0;
        for (num3 = 0; num3 < levelItems.Count; num3++)
        {
            tempStockItems.Add(new StockItem
            {
                Date = levelItems[num3].Date,
                Value = 0.0
            });
            StockItem item2 = levelItems[num3];
            for (; num < list2.Count; num++)
            {
                if (item2.Date == list2[num].Date)
                {
                    source.Add(list2[num]);
                    num++;
                    break;
                }
                else if (item2.Date < list2[num].Date)
                {
                    source.Add(new StockItem
                    {
                        Date = item2.Date,
                        Value = 0.0
                    });
                    break;
                }
            }
            // Marks the sum list as used up, so every later bar gets a zero placeholder.
            if (num == list2.Count)
            {
                num++;
            }
            else if (num > list2.Count)
            {
                source.Add(new StockItem
                {
                    Date = item2.Date,
                    Value = 0.0
                });
            }
        }
        lineGroup.Lines.Add(new ChartLine
        {
            LineName = string.Empty,
            StockItems = tempStockItems,
            Color = "#C71585",
            TitleVisible = false
        });
        lineGroup.Lines.Add(new ChartLine
        {
            LineName = "MA5",
            StockItems = source,
            Color = "#FF0000",
            LineDrawType = DrawType.Fill6
        });
    }

    /// <summary>
    /// Like AddNetFlowLines, but the net adds up both the ZD and BD amounts of the super and big
    /// tiers before the 1e8 scaling and the rolling sums.
    /// </summary>
    private static void AddAllFlowLines(Dictionary<IndexDataType, object> dataDict, ChartLineGroup lineGroup, double day)
    {
        List<StockItem> levelItems = dataDict[IndexDataType.KLine] as List<StockItem>;
        if (levelItems != null && levelItems.Count > 0)
        {
            List<CapitalAllDDZDesc> capitalAllDDZDescs = dataDict[IndexDataType.CapitalFlow] as List<CapitalAllDDZDesc>;
            if (capitalAllDDZDescs != null && capitalAllDDZDescs.Count > 0)
            {
                List<StockItem> items = new List<StockItem>();
                foreach (CapitalAllDDZDesc current in capitalAllDDZDescs)
                {
                    DateTime time = ((int)current.lTime).GetDateTime();
                    double num = current.fSuperInZDAmt + current.fSuperInBDAmt + current.fBigInZDAmt + current.fBigInBDAmt - current.fSuperOutZDAmt - current.fSuperOutBDAmt - current.fBigOutZDAmt - current.fBigOutBDAmt;
                    StockItem item = new StockItem
                    {
                        Date = time,
                        Value = num / 100000000.0
                    };
                    items.Add(item);
                }
                AddMovingAverageLine(day, items, levelItems, lineGroup);
            }
        }
    }
}
