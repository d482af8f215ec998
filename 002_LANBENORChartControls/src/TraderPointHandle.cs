/*
 * Builds an N1-bar close-difference series and its FIX-bar moving average, and on daily charts
 * adds a buy/sell marker series derived from the two. AssistTraderPoint resolves N1 and FIX from
 * the parameters and fills dataItems and tradeItems in one pass over the K-line. It then hands the
 * data to DefaultAlgorithm for the average and the markers.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 买卖点信号指标
    /// </summary>
    public class TraderPointHandle
    {
        public static ChartLineGroup AssistTraderPoint(IndexInfo indexInfo, List<IndexParam> listParam, Dictionary<IndexDataType, object> dataSource)
        {
            ChartLineGroup chartLineGroup = new ChartLineGroup();

            if (!dataSource.ContainsKey(IndexDataType.KLine))
                return chartLineGroup;
            List<StockItem> stockItems = dataSource[IndexDataType.KLine] as List<StockItem>;

            // When no parameters are passed, the index definition's Params are copied into a fresh
            // list.
            if (listParam == null || !listParam.IsNotNullAndEmpty())
            {
                listParam = new List<IndexParam>();
                indexInfo?.Params?.ForEach(p => listParam.Add(p));
            }

            int valN1 = 12;
            int FixVal = 24;
            string FixMColor = IndexColorList.GetIndexColor(1);//Gray
            string maColor = IndexColorList.GetIndexColor(3);//White
            if (listParam != null && listParam.IsNotNullAndEmpty())
            {
                foreach (var item in listParam)
                {
                    // Names must match exactly, case included. A Value of 0 falls back to
                    // DefaultValue, and both are truncated to int.
                    if (item.Name.Equals("N1"))
                        valN1 = item.Value == 0 ? (int)item.DefaultValue : (int)item.Value;
                    else if (item.Name.Equals("FIX"))
                        FixVal = item.Value == 0 ? (int)item.DefaultValue : (int)item.Value;
                }
            }
            chartLineGroup.Cycle = string.Format("（{0},{1}）", valN1, FixVal);
            List<StockItem> dataItems = new List<StockItem>();
            List<StockItem> maItems = new List<StockItem>();
            List<StockItem> tradeItems = new List<StockItem>();

            #region 计算数据
            //计算N1周期的收盘价差
            for (int i = 0; i < stockItems.Count; i++)
            {
                StockItem tipItem;
                // The first N1 bars have no bar N1 back, so they show the raw close. After that
                // the value is the close minus the close N1 bars earlier; with N1 = 12, bar 12
                // gives Close[12] - Close[0].
                if (i < valN1)
                {
                    tipItem = new StockItem { Value = stockItems[i].Close, Date = stockItems[i].Date };
                }
                else
                {
                    tipItem = new StockItem { Value = stockItems[i].Close - stockItems[i - valN1].Close, Date = stockItems[i].Date };
                }

                if (i == 0)
                    tipItem.ValueChange = 0d;
                else
                    tipItem.ValueChange = tipItem.Value - dataItems[i - 1].Value;

                dataItems.Add(tipItem);
                // tradeItems mirrors dataItems with separate objects, so filling ValueChange later
                // leaves the plotted series untouched.
                tradeItems.Add(new StockItem { Date = tipItem.Date, Value = tipItem.Value });
            }
            //计算移动平均
            maItems = DefaultAlgorithm.CreateMaItems(FixVal, dataItems);

            #endregion
            chartLineGroup.Lines.Add(new ChartLine
            {
                LineName = "SMA(CLOSE," + valN1 + ",0)",
                StockItems = dataItems,
                Color = FixMColor
            });
            chartLineGroup.Lines.Add(new ChartLine
            {
                LineName = "MA(CLOSE," + FixVal + ")",
                StockItems = maItems,
                Color = maColor
            });

            //日K线下计算买卖点
            if (indexInfo != null && indexInfo.IndexPeriod == E_K_LINE_TYPE.Day && maItems != null && maItems.Count > 0)
            {
                // Before CalcTradePoint runs, each marker item carries the series in Value and its
                // moving average in ValueChange.
                for (int i = 0; i < maItems.Count; i++)
                {
                    tradeItems[i].ValueChange = maItems[i].Value;
                }
                // The list is drawn as CalcTradePoint leaves it.
                DefaultAlgorithm.CalcTradePoint(tradeItems);

                chartLineGroup.Lines.Add(new ChartLine
                {
                    LineName = "买卖点信号",
                    StockItems = tradeItems,
                    Color = IndexColorList.GetIndexColor(1),//Gray
                    LineDrawType = DrawType.TradePoint,
                    TitleVisible = false,
                    TradePointType = TradePoint.Buy
                });
            }

            return chartLineGroup;
        }
    }
}
