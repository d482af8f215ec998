/*
 * Builds a three-line oscillator group from closing prices, plus a buy/sell marker series on daily
 * charts. AssistIOD picks the price list from the data source, resolves three periods and colours
 * from the parameters, then runs GetStockItemsByCodHandle once per period. Each run walks the same
 * closes, so the three result lists have one item per input bar and can be indexed together. The
 * fast and slow results also feed the crossing test that sets IsRaise on the markers.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.ChartControls
{
    public class IODHandle
    {
        public static ChartLineGroup AssistIOD(IndexInfo indexInfo, List<IndexParam> paramList, Dictionary<IndexDataType, object> dataSource)
        {
            ChartLineGroup chartLineGroup = new ChartLineGroup();

            // Starts empty so that a data source with neither key gives empty series; KLine is
            // used when both keys exist.
            List<StockItem> stockItems = new List<StockItem>();
            if (dataSource.ContainsKey(IndexDataType.KLine))
                stockItems = dataSource[IndexDataType.KLine] as List<StockItem>;
            else if (dataSource.ContainsKey(IndexDataType.StockItemList))
                stockItems = dataSource[IndexDataType.StockItemList] as List<StockItem>;

            // When the caller passes no parameters, the index definition's own Params are copied
            // into a fresh list.
            if (paramList == null || !paramList.IsNotNullAndEmpty())
            {
                paramList = new List<IndexParam>();
                indexInfo?.Params?.ForEach(p => paramList.Add(p));
            }

            double fastPeriod = 6;
            double slowPeriod = 12;
            double signalPeriod = 12;

            string fastColor = IndexColorList.GetIndexColor(1);//Gray
            string slowColor = IndexColorList.GetIndexColor(3);
            string signalColor = IndexColorList.GetIndexColor(5);

            if (paramList != null && paramList.IsNotNullAndEmpty())
            {
                foreach (IndexParam paramItem in paramList)
                {
                    // Names are matched case-insensitively by upper-casing. A Value of 0 means
                    // unset and falls back to DefaultValue, and an empty Color keeps the default
                    // colour. If a name appears twice, the later entry wins.
                    if (paramItem.Name.ToUpper().Equals("COD_SHORT"))
                    {
                        fastPeriod = paramItem.Value == 0d ? paramItem.DefaultValue : paramItem.Value;
                        if (!string.IsNullOrEmpty(paramItem.Color))
                            fastColor = paramItem.Color;
                    }
                    else if (paramItem.Name.ToUpper().Equals("COD_LONG"))
                    {
                        slowPeriod = paramItem.Value == 0d ? paramItem.DefaultValue : paramItem.Value;
                        if (!string.IsNullOrEmpty(paramItem.Color))
                            slowColor = paramItem.Color;
                    }
                    else if (paramItem.Name.ToUpper().Equals("COD_EMA"))
                    {
                        signalPeriod = paramItem.Value == 0d ? paramItem.DefaultValue : paramItem.Value;
                        if (!string.IsNullOrEmpty(paramItem.Color))
                            signalColor = paramItem.Color;
                    }
                }
            }
            // Shows the resolved periods; the defaults give （6, 12, 12）.
            chartLineGroup.Cycle = $"（{fastPeriod}, {slowPeriod}, {signalPeriod}）";

            List<StockItem> fastItems;
            List<StockItem> slowItems = GetStockItemsByCodHandle(slowPeriod, stockItems); ;
            List<StockItem> signalItems;
            List<StockItem> tipItems = new List<StockItem>();

            fastItems = GetStockItemsByCodHandle(fastPeriod, stockItems);
            signalItems = GetStockItemsByCodHandle(signalPeriod, stockItems);

            #region 买卖点计算
            // Markers are built only for daily K-line periods; on other periods tipItems stays
            // empty and no marker line is added.
            if (indexInfo != null && indexInfo.IndexPeriod == E_K_LINE_TYPE.Day)
            {
                for (int i = 0; i < fastItems.Count; i++)
                {
                    // Value holds the fast reading and ValueChange is reused to hold the slow
                    // reading, so the next bar can compare against the previous pair through
                    // tipItems[i - 1].
                    StockItem tipItem = new StockItem();
                    tipItem.Value = fastItems[i].Value;
                    tipItem.ValueChange = slowItems[i].Value;
                    tipItem.Date = fastItems[i].Date;

                    // The first bar has no previous pair to compare, so it carries no signal.
                    if (i == 0)
                    {
                        tipItem.IsRaise = null;
                    }
                    else if (fastItems[i].Value > slowItems[i].Value && fastItems[i].Value < 50d
                        && tipItems[i - 1].Value <= tipItems[i - 1].ValueChange && tipItem.Value > tipItem.ValueChange)
                    {
                        // Buy: the fast line was at or below the slow line on the previous bar, is
                        // above it now, and is still under 50. With a previous pair of 30/32, a
                        // current 35/33 gives true, but 55/33 gives null.
                        tipItem.IsRaise = true;
                    }
                    else if (fastItems[i].Value < slowItems[i].Value && fastItems[i].Value > 50d
                        && tipItems[i - 1].Value >= tipItems[i - 1].ValueChange && tipItem.Value < tipItem.ValueChange)
                    {
                        // Sell is the mirror case: a downward cross while the fast line is above
                        // 50.
                        tipItem.IsRaise = false;
                    }
                    else
                    {
                        tipItem.IsRaise = null;
                    }

                    tipItems.Add(tipItem);
                }
            }
            #endregion

            chartLineGroup.Lines.Add(new ChartLine
            {
                LineName = "指数CODX",
                StockItems = fastItems,
                Color = fastColor//Gray
            });
            chartLineGroup.Lines.Add(new ChartLine
            {
                LineName = "均线",
                StockItems = slowItems,
                Color = slowColor
            });
            chartLineGroup.Lines.Add(new ChartLine
            {
                LineName = "暴跌警示:CROSS(CODX,均线),30",
                StockItems = signalItems,
                Color = signalColor
            });

            // The marker line needs both the daily period and at least one marker, so an empty
            // price list adds no marker line.
            if (indexInfo != null && indexInfo.IndexPeriod == E_K_LINE_TYPE.Day && tipItems.Count > 0)
            {
                chartLineGroup.Lines.Add(new ChartLine
                {
                    LineName = "买卖点信号",
                    StockItems = tipItems,
                    Color = IndexColorList.GetIndexColor(1),
                    LineDrawType = DrawType.TradePoint,
                    TitleVisible = false,
                    TradePointType = TradePoint.Buy
                });
            }

            return chartLineGroup;
        }

        /// <summary>
        /// 计算获取RSI数据
        /// </summary>
        /// <param name="val">周期</param>
        /// <param name="stockItems">数据集</param>
        private static List<StockItem> GetStockItemsByCodHandle(double val, List<StockItem> stockItems)
        {
            int i;
            StockItem indexItem;

            // One output item per input bar; an empty input returns an empty list.
            List<StockItem> codItems = new List<StockItem>();
            //已经计算出来的前一个值
            double prevClose = 0, prevValue = 0, curWR1 = 0, superWR1 = 0;
            // prevClose, curWR1 and superWR1 carry the previous close and the two smoothed
            // averages from bar to bar, all starting at 0. prevValue holds the previous reading
            // for ValueChange.
            for (i = 0; i < stockItems.Count; i++)
            {
                indexItem = new StockItem();
                indexItem.Date = stockItems[i].Date;
                var curValue = stockItems[i].Close;
                if (i == 0)//第一项数据 取默认值0
                {
                    indexItem.Value = 0;
                    indexItem.ValueChange = 0;

                    // Only the close is recorded, so the next bar has a difference to measure.
                    prevClose = curValue;
                }
                else
                {
                    // up keeps only rises, while down takes the size of any move. Closes of 10
                    // then 9 give up 0 and down 1; closes of 10 then 12 give up 2 and down 2.
                    double up = Math.Max(0, curValue - prevClose);
                    double down = Math.Abs(curValue - prevClose);

                    // Both moves are smoothed with the period and a weight of 1, each seeded with
                    // its own value from the previous bar, and CalcRSI combines the two smoothed
                    // figures into the reading.
                    var curUp = DefaultAlgorithm.CalcSMA(up, curWR1, val, 1);

                    var curDown = DefaultAlgorithm.CalcSMA(down, superWR1, val, 1);

                    var curWRValue = DefaultAlgorithm.CalcRSI(curUp, curDown);
                    indexItem.Value = curWRValue;
                    // On the second bar prevValue is still 0, so ValueChange equals the reading
                    // itself.
                    indexItem.ValueChange = curWRValue - prevValue;


                    prevValue = curWRValue;

                    curWR1 = curUp;
                    superWR1 = curDown;
                    prevClose = curValue;
                }
                codItems.Add(indexItem);
            }
            return codItems;
        }
    }
}
