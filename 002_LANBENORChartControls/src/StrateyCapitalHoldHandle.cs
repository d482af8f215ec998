/*
 * Turns a dated list of strategy holding ratios into a column series aligned bar for bar with the
 * K-line. AssistStrateyCapitalHold merges the two lists in one forward pass, so the output gets an
 * entry for each K-line bar, and bars without a matching ratio get a zero column. The pairing is
 * only correct when both lists are in ascending date order, because the ratio index never moves
 * backwards.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 策略资金持仓指数类
    /// </summary>
    public class StrateyCapitalHoldHandle
    {
        public static ChartLineGroup AssistStrateyCapitalHold(IndexInfo indexInfo, List<IndexParam> paramList, Dictionary<IndexDataType, object> dataSource)
        {
            ChartLineGroup chartLineGroup = new ChartLineGroup();

            // Missing, null or empty inputs all return a group with no lines.
            if (!dataSource.ContainsKey(IndexDataType.KLine) || !dataSource.ContainsKey(IndexDataType.StrateyCapitalHold))
                return chartLineGroup;
            //获取辅助指数必须计算的数据
            List<StockItem> allStockItems = dataSource[IndexDataType.KLine] as List<StockItem>;
            List<StrateyCapitalHoldVal> stratetyHoldValue = dataSource[IndexDataType.StrateyCapitalHold] as List<StrateyCapitalHoldVal>;

            if (allStockItems == null || stratetyHoldValue == null || allStockItems.Count <= 0 || stratetyHoldValue.Count <= 0)
                return chartLineGroup;

            List<StockItem> targetStockItems = new List<StockItem>();
            // index points at the next unconsumed ratio entry. Once every entry is used, it is
            // pushed past Count to mark that the remaining bars get zeros.
            int index = 0;
            for (int i = 0; i < allStockItems.Count; i++)
            {
                StockItem stockItem = allStockItems[i];
                // Recorded so that, after the inner loop, the code can tell whether this bar
                // already got an entry.
                int itemCountBefore = targetStockItems.Count;
                while (index < stratetyHoldValue.Count)
                {
                    StrateyCapitalHoldVal holdVal = stratetyHoldValue[index];
                    DateTime holdDate;

                    //判断日期是否符合
                    if (DateTime.TryParse(holdVal.sDate, out holdDate))
                    {
                        // A date match consumes the entry. IsRaise is true at a ratio of 0.5 or
                        // more, and ValueChange is measured against the previous output column,
                        // which may be a zero filler.
                        if (stockItem.Date == holdDate)
                        {
                            targetStockItems.Add(new StockItem
                            {
                                Date = stockItem.Date,
                                Value = holdVal.dRatio,
                                IsRaise = holdVal.dRatio >= 0.5,
                                ValueChange = targetStockItems.Count == 0 ? 0d : holdVal.dRatio - targetStockItems[targetStockItems.Count - 1].Value
                            });
                            index++;
                            break;
                        }
                        else if (stockItem.Date < holdDate)
                        {
                            targetStockItems.Add(new StockItem
                            {
                                Date = stockItem.Date,
                                Value = 0d,
                                IsRaise = false
                            });
                            break;
                        }
                        else
                        {
                            // A ratio dated before this bar is passed over.
                            index++;
                        }
                    }
                    else
                    {
                        // An unparsable date still produces a zero column and the entry is
                        // consumed.
                        targetStockItems.Add(new StockItem
                        {
                            Date = stockItem.Date,
                            Value = 0d,
                            IsRaise = false
                        });
                        index++;
                    }
                }
                // Example: bars d1, d2 and d3 with one ratio dated d2. d1 gets zero; d2 gets the
                // ratio, index reaches Count and is bumped to 2; d3 then takes the zero branch
                // below.
                if (index == stratetyHoldValue.Count)
                {
                    if (targetStockItems.Count == itemCountBefore)
                    {
                        targetStockItems.Add(new StockItem
                        {
                            Date = stockItem.Date,
                            Value = 0d,
                            IsRaise = false
                        });
                    }
                    index++;
                }
                else if (index > stratetyHoldValue.Count)
                {
                    targetStockItems.Add(new StockItem
                    {
                        Date = stockItem.Date,
                        Value = 0d,
                        IsRaise = false
                    });
                }
            }

            chartLineGroup.Lines.Add(new ChartLine
            {
                LineName = string.Empty,
                StockItems = targetStockItems,
                Color = IndexColorList.GetIndexColor(1),
                LineDrawType = DrawType.Column
            });

            return chartLineGroup;
        }
    }
}
