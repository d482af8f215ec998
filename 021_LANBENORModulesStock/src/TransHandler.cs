/*
 * Marks large trades and fetches and prepares real-time trade records for display.
 * UpdateLargeRevert walks a trade list in order and groups consecutive trades that share a buy
 * order number, and separately those that share a sell order number. It stamps each run of two or
 * more trades with a group id, the run's totals, a size type from GetBigTradeType, and begin and
 * end border markers. SetBigTradeData then reads those group ids to choose which two trades in
 * each run carry the top and bottom display marks. GetStockTrans loads trades through the quote
 * service, and SetSelect flags the trades that lie between two trade refs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Model;
using LANBENOR.DataCenter;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    ///  成交相关的方法
    /// </summary>
    public static class TransHandler
    {
        /// <summary>
        /// 超大成交额
        /// </summary>
        private const double SuperLargeMoney = 1000000;
        /// <summary>
        /// 大成交额
        /// </summary>
        private const double LargeMoney = 300000;
        /// <summary>
        /// 大额成交
        /// </summary>
        /// <param name="source">实时成交数据</param>
        public static void UpdateLargeRevert(List<TransModel> source)
        {
            // Buy-side run state: the trades of the current run, its order number, and its running
            // quantity and money totals.
            List<TransModel> buyGroup = new List<TransModel>();
            // The -1 start value makes the first trade open a new run, unless its TradeBuyNo is
            // itself -1.
            var currTradeBuyNo = -1;
            long tradeBuyAmount = 0;
            double tradeBuyMoney = 0;

            // The sell side keeps its own run state, so one trade can belong to a buy run and a
            // sell run at once.
            List<TransModel> sellGroup = new List<TransModel>();
            var currTradeSellNo = -1;
            long tradeSellAmount = 0;
            double tradeSellMoney = 0;
            for (int i = 0; i < source.Count; i++)
            {
                TransModel item = source[i];
                // Each trade's buy marks are cleared before grouping, so marks from an earlier
                // call do not remain; closing a run of two or more stamps them again.
                item.BigTradeBuyGroup = string.Empty;
                item.BuyBigTradeAmount = 0;
                item.BuyBigTradeMoney = 0;
                item.BuyBigTradeType = 0;
                item.BuyBorderType = 0;
                // A run closes when the buy number changes, or at the last trade when that trade
                // continues the run. For example, buy numbers [5,5,7] close the run of two 5s when
                // the 7 arrives. The 7 then starts a run that is never closed, so it keeps the
                // cleared values set above.
                if (currTradeBuyNo != item.TradeBuyNo || (i == source.Count - 1 && currTradeBuyNo == item.TradeBuyNo)) //循环到最后一条的逻辑存在重复，加重复的判断条件
                {
                    // At the last trade of a continuing run, the trade is added to the run before
                    // the run closes, so the run's totals include it.
                    if (i == source.Count - 1 && currTradeBuyNo == item.TradeBuyNo)
                    {
                        buyGroup.Add(item);
                        tradeBuyAmount += item.TradeQty;
                        tradeBuyMoney += item.TradeMoney;
                    }

                    // Only runs of two or more trades are marked as a large trade; a lone trade is
                    // not grouped.
                    if (buyGroup?.Count > 1)//当分组中大于1条数据
                    {
                        // The size type depends only on the summed money of the whole run, not on
                        // any single trade.
                        var buyTradeType = GetBigTradeType(tradeBuyAmount, tradeBuyMoney);
                        // Each run gets a new id, so two runs with the same order number that are
                        // not adjacent stay separate groups in SetBigTradeData.
                        var guid = Guid.NewGuid().ToString("N");
                        buyGroup?.ForEach(x =>
                        {
                            x.BigTradeBuyGroup = guid;
                            x.BuyBigTradeAmount = tradeBuyAmount;
                            x.BuyBigTradeMoney = tradeBuyMoney;
                            x.BuyBigTradeType = (int)buyTradeType;
                        });
                        var begin = buyGroup.FirstOrDefault();
                        if (begin != null)
                        {
                            begin.BuyBorderType = (int)TradeBorder.Begin;
                        }
                        var end = buyGroup.LastOrDefault();
                        if (end != null)
                        {
                            end.BuyBorderType = (int)TradeBorder.End;
                        }

                    }
                    else//如果只有一条数据，则默认去除大单标识
                    {
                        // A run of one trade is cleared and marked Blank; on the first iteration
                        // the group is empty and nothing changes.
                        buyGroup?.ForEach(x =>
                        {
                            x.BigTradeBuyGroup = string.Empty;
                            x.BuyBigTradeAmount = 0;
                            x.BuyBigTradeMoney = 0;
                            x.BuyBigTradeType = 0;
                            x.BuyBorderType = (int)TradeBorder.Blank;
                        });
                    }
                    // A new run is seeded with this trade's values, and the trade is added below.
                    // In the last-trade case the trade re-enters a fresh group after its run has
                    // closed, but the loop ends, so that group is never used.
                    buyGroup.Clear();
                    currTradeBuyNo = item.TradeBuyNo;
                    tradeBuyAmount = item.TradeQty;
                    tradeBuyMoney = item.TradeMoney;
                }
                else
                {
                    tradeBuyAmount += item.TradeQty;
                    tradeBuyMoney += item.TradeMoney;
                }
                buyGroup.Add(item);

                // The sell side repeats the buy logic using TradeSellNo and the Sell fields.
                item.BigTradeSellGroup = string.Empty;
                item.SellBigTradeAmount = 0;
                item.SellBigTradeMoney = 0;
                item.SellBigTradeType = 0;
                item.SellBorderType = 0;
                if (currTradeSellNo != item.TradeSellNo || (i == source.Count - 1 && currTradeSellNo == item.TradeSellNo))
                {
                    if (i == source.Count - 1 && currTradeSellNo == item.TradeSellNo)
                    {
                        sellGroup.Add(item);
                        tradeSellAmount += item.TradeQty;
                        tradeSellMoney += item.TradeMoney;
                    }

                    if (sellGroup.Count > 1)
                    {
                        var sellTradeType = GetBigTradeType(tradeSellAmount, tradeSellMoney);
                        var guid = Guid.NewGuid().ToString("N");
                        sellGroup?.ForEach(x =>
                        {
                            x.BigTradeSellGroup = guid;
                            x.SellBigTradeAmount = tradeSellAmount;
                            x.SellBigTradeMoney = tradeSellMoney;
                            x.SellBigTradeType = (int)sellTradeType;
                        });
                        var begin = sellGroup.FirstOrDefault();
                        if (begin != null)
                        {
                            begin.SellBorderType = (int)TradeBorder.Begin;
                        }
                        var end = sellGroup.LastOrDefault();
                        if (end != null)
                        {
                            end.SellBorderType = (int)TradeBorder.End;
                        }
                    }
                    else
                    {
                        sellGroup?.ForEach(x =>
                        {
                            x.BigTradeSellGroup = string.Empty;
                            x.SellBigTradeAmount = 0;
                            x.SellBigTradeMoney = 0;
                            x.SellBigTradeType = 0;
                            x.SellBorderType = (int)TradeBorder.Blank;
                        });
                    }
                    sellGroup.Clear();
                    currTradeSellNo = item.TradeSellNo;
                    tradeSellAmount = item.TradeQty;
                    tradeSellMoney = item.TradeMoney;
                }
                else
                {
                    tradeSellAmount += item.TradeQty;
                    tradeSellMoney += item.TradeMoney;
                }
                sellGroup.Add(item);
            }
        }

        /// <summary>
        /// 根据大单类型计算显示的标识
        /// </summary>
        /// <param name="list"></param>
        public static void SetBigTradeData(List<TransModel> list)
        {
            // Every trade starts as Normal, so only the chosen middle pair of each run gets a top
            // or bottom mark.
            list?.ForEach(x =>
            {
                x.BuyBigTradeShowType = (int)ShowType.Normal;
                x.SellBigTradeShowType = (int)ShowType.Normal;
            });
            var sellList = list?.Where(x => !string.IsNullOrEmpty(x.BigTradeSellGroup))?.ToList();
            var buyList = list?.Where(x => !string.IsNullOrEmpty(x.BigTradeBuyGroup))?.ToList();
            // GroupBy keeps groups in first-seen order and keeps source order within each group,
            // so the indexes below follow the run's trade order.
            var group = sellList?.GroupBy(x => x.BigTradeSellGroup);
            foreach (var item in group ?? Enumerable.Empty<IGrouping<string, TransModel>>())
            {
                var count = item.Count();
                var trades = item.ToList();
                if (count >= 2)
                {
                    // These indexes pick the middle pair. For 2 trades they are 0 and 1; for 3
                    // trades, 1 and 2; for 4 trades, 1 and 2; for 5 trades, 2 and 3.
                    var beginIndex = (count + 1) / 2 - 1;
                    var lastIndex = beginIndex + 1;
                    trades[beginIndex].SellBigTradeShowType = (int)ShowType.ShowTop;
                    trades[lastIndex].SellBigTradeShowType = (int)ShowType.ShowBottom;
                }
            }
            var buyGroup = buyList?.GroupBy(x => x.BigTradeBuyGroup);
            foreach (var item in buyGroup ?? Enumerable.Empty<IGrouping<string, TransModel>>())
            {
                var count = item.Count();
                var trades = item.ToList();
                if (count >= 2)
                {
                    var beginIndex = (count + 1) / 2 - 1;
                    var lastIndex = beginIndex + 1;
                    trades[beginIndex].BuyBigTradeShowType = (int)ShowType.ShowTop;
                    trades[lastIndex].BuyBigTradeShowType = (int)ShowType.ShowBottom;
                }
            }
        }

        /// <summary>
        ///   判断大额成交类型
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="money"></param>
        /// <returns></returns>
        public static BigTradeType GetBigTradeType(long amount, double money)
        {
            // The bounds are strict. Exactly 1,000,000 is Large, exactly 300,000 is General, and
            // any amount above 1,000,000 is SuperLarge.
            var result = BigTradeType.General;
            if (money > SuperLargeMoney)
            {
                result = BigTradeType.SuperLarge;
            }
            else if (money > LargeMoney)
            {
                result = BigTradeType.Large;
            }

            return result;
        }


        /// <summary>
        /// 显示框选的范围
        /// </summary>
        /// <param name="list"></param>
        /// <param name="BeginTradeIndex"></param>
        /// <param name="EndTradeIndex"></param>
        public static void SetSelect(List<TransModel> list, int BeginTradeIndex, int EndTradeIndex)
        {
            var tempList = new List<TransModel>(list);
            // Trades are matched by TradeRef. When several share a ref, the first one in list
            // order is used.
            var beginItems = tempList?.Where(x => x.TradeRef == BeginTradeIndex);
            var endItems = tempList?.Where(x => x.TradeRef == EndTradeIndex);
            // If either ref is not found, no IsSelect flag is changed.
            if (beginItems != null && beginItems.Count() > 0 && endItems != null && endItems.Count() > 0)
            {
                var firstIndex = tempList.IndexOf(beginItems.First());
                var lastIndex = tempList.IndexOf(endItems.First());
                tempList?.ForEach(x =>
                {
                    var index = tempList.IndexOf(x);
                    // The range is inclusive by list position. If the begin trade comes after the
                    // end trade, every trade is deselected.
                    if (index <= lastIndex && index >= firstIndex)
                    {
                        x.IsSelect = true;
                    }
                    else
                    {
                        x.IsSelect = false;
                    }
                });
            }
        }

        /// <summary>
        /// 获取实时成交数据  逆序获取数据
        /// </summary>
        /// <param name="tickTime">毫秒数  取 1分钟 点击向上加一分钟获取数据</param>
        /// <param name="count">大概的数据条数  默认是30条  向上滚动获取  在数据前面加数据</param>
        /// <param name="secCode"></param>
        /// <param name="PreClosePrice"></param>
        /// <param name="Digit"></param>
        /// <returns></returns>
        public static List<TransModel> GetStockTrans(int tickTime, int count, string secCode, float PreClosePrice, int Digit)
        {
            var result = new List<TransModel>();
            // According to its comment, direction 0 requests the trades before tickTime.
            int direction = 0; //time之前数据
            StockTransReq req = new StockTransReq
            {
                sDtSecCode = secCode,
                iTickTime = tickTime,
                iCount = count,
                iDirection = direction
            };
            var responseModel = DataCenterContext.Get<LANBENOR.DataCenter.Service.IQuoteService>().GetStockTrans(req);
            // A response for another security code, or an empty secCode, gives back an empty list.
            if (responseModel?.Data?.sDtSecCode == secCode && !string.IsNullOrEmpty(secCode))
            {
                // The count is null when the response or its list is null. The comparison below is
                // then false, so no second request is made.
                var bizCount = responseModel?.Data?.vTransDesc?.Count;
                responseModel?.Data?.vTransDesc?.ForEach(td =>
                {
                    var item = TransModel.Convert(td);
                    item.PreClosePrice = PreClosePrice;
                    item.Digit = Digit;
                    // A TradeSide of 0 gets the up-arrow image key; any other value gets the
                    // down-arrow key.
                    item.DirectionImageKey = item.TradeSide == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                    result.Add(item);
                });
                // If fewer trades came back than asked for, the remainder is requested with
                // direction 1 and the same tickTime. For example, asking for 30 and getting 20
                // sends a second request for 10.
                if (bizCount < count)//如果拿出来的数据条数不够 比如600100 字段返回的条数可能比实际要拿的数量小
                {
                    req.iDirection = 1;
                    // bizCount has a value here, because a nullable comparison with null is false
                    // and would not have entered this branch.
                    req.iCount = count - bizCount.Value;
                    var afterModel = DataCenterContext.Get<LANBENOR.DataCenter.Service.IQuoteService>().GetStockTrans(req);
                    if (afterModel?.Data?.sDtSecCode == secCode && afterModel != null)
                    {
                        if (afterModel.Data?.vTransDesc?.Count > 0)
                        {
                            // Walking backwards and inserting each trade at index 0 places the
                            // extra trades ahead of the first batch in their response order. For
                            // example, [a,b,c] gives [a,b,c, first batch...].
                            var currList = new List<TransDesc>(afterModel?.Data?.vTransDesc);
                            for (int i = currList.Count - 1; i >= 0; i--)
                            {
                                var item = TransModel.Convert(currList[i]);
                                item.PreClosePrice = PreClosePrice;
                                item.Digit = Digit;
                                item.DirectionImageKey = item.TradeSide == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                                result.Insert(0, item);
                            }
                        }
                    }
                }
            }

            // The list may hold fewer trades than count, or none, when the service returns less.
            return result;
        }
    }
}
