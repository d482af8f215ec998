/*
 * Builds the single line shown for the cloud strategy indicator. Calc needs both stock items and
 * strategy info in the data dictionary, and it returns an empty group when either key is missing.
 * It copies the stock items into one StockWave line, takes the cycle from the strategy id and
 * attaches the strategy trend as extra data.
 */
using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 云策略走势
    /// </summary>
    public class StockCloudStrategyFormula
    {
        public const string Name = FormulaEngine.StockCloudStrategy;
        /// <summary>
        /// 初始化 StockCloudStrategyFormula 类新实例.
        /// </summary>
        public StockCloudStrategyFormula()
        {
        }

        /// <summary>
        /// 生成指标用的线数据.
        /// </summary>
        /// <param name="indexInfo">The index info.</param>
        /// <param name="param">The param.</param>
        /// <param name="data">The data.</param>
        /// <returns>The <see cref="ChartLineGroup"/>.</returns>
        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            //定义一个成交的线分组
            var result = new ChartLineGroup();
            var Items = new List<StockItem>();
            if (!(data.ContainsKey(IndexDataType.StockItem) && data.ContainsKey(IndexDataType.Strategy)))
            {
                return result;
            }
            //目标颜色
            var Color = "#FFFFFFFF";
            //保留数据 
            var NewItems = new List<StockItem>();
            // The as casts give null on a type mismatch. Later uses go through ?., so a null
            // strategy leaves Cycle and ExtraData null.
            var strategy = data[IndexDataType.Strategy] as StockStrategyInfo;
            //取出合并后的量价数据
            var priceKV = data.ContainsKey(IndexDataType.CycleTime) ? data[IndexDataType.CycleTime] as List<StockPriceKV> : null;
            //取出成交分时集合
            Items = data[IndexDataType.StockItem] as List<StockItem>;
            var PriceItems = new List<StockItem>();
            // The CycleTime prices are turned into items with their K-line record's prices, and
            // Date cut to the day.
            if (priceKV != null)
            {
                //生成成交的集合
                priceKV.ForEach(f =>
                {
                    // Entries without a KValue record are skipped.
                    if (f.KValue != null)
                    {
                        var stockItem = new StockItem
                        {
                            Close = f.KValue.Close,
                            Turnover = f.KValue.Turnover,
                            Date = f.KValue.Date.Date,
                            Value = (double)f.KValue.Close,
                            High = f.KValue.High,
                            Low = (double)f.KValue.Low,
                            Volumn = (long)f.KValue.Volumn,
                            Open = f.KValue.Open
                        };
                        PriceItems.Add(stockItem);
                    }
                });
            }
            if (PriceItems.Count > 0)
            {
                // The stock items are copied in order into NewItems, and a null list leaves it
                // empty.
                Items?.ForEach(item =>
                {
                    NewItems.Add(item);
                });
            }
            else
            {
                Items?.ForEach(item =>
                {
                    NewItems.Add(item);
                });
            }
            Items = NewItems;
            result.Cycle = strategy?.sStrategyId;
            // The line owns a fresh copy of the items, so later changes to NewItems don't reach
            // it.
            result.Lines.Add(new ChartLine()
            {
                LineName = string.Empty,
                StockItems = new List<StockItem>(Items),
                Color = Color,
                LineDrawType = DrawType.StockWave,
                TitleVisible = false,
                ExtraData = strategy?.vStrategyTrend
            });
            return result;
        }
    }
}
