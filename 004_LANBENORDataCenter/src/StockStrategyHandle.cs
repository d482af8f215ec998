/*
 * Keeps strategy data from the cloud strategy service for the security code most recently passed
 * to Init, and caches the results per code. Init records which window shows which code and drops
 * cached strategies and close prices for codes that no window shows. It then sends asynchronous
 * queries for the strategy list with close prices, for capital/hold history and for KDJ/MACD
 * optimal parameters. The callbacks fill the dictionaries, and the getters read them, giving an
 * empty list or null until a response has arrived. StockStrategyLoaded is raised after a strategy
 * response for the current code is stored.
 */
using System.Timers;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using LANBENOR.Utility;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.DataCenter;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 行情信息处理
    /// </summary>
    public class StockStrategyHandle
    {
        /// <summary>
        /// Code from the latest Init that changed the code; StockStrategyQueryCallback discards
        /// responses whose code differs from it.
        /// </summary>
        private string secCode = null;
        /// <summary>
        /// Holds the first non-null snapshot given to UpdataSecQuote; later snapshots compare their
        /// date against its iTime.
        /// </summary>
        private SecQuote _SecQuote = null;
        /// <summary>
        /// Window id to displayed code; its values decide which codes SetChangeSecCodeList keeps in
        /// the two caches below.
        /// </summary>
        private Dictionary<string, string> dicWindowIdToSecCode = new Dictionary<string, string>();

        private Dictionary<string, List<StockPriceKV>> dicSecCodeToHistoryClosePrice = new Dictionary<string, List<StockPriceKV>>();
        private Dictionary<string, List<StockStrategyInfo>> dicSecCodeToStockStrategy = new Dictionary<string, List<StockStrategyInfo>>();
        /// <summary>
        /// Written from service callbacks and keyed by stock code.
        /// </summary>
        private ConcurrentDictionary<string, StrategyCapitalHoldRsp> dicSecCodeToStrategyDa = new ConcurrentDictionary<string, StrategyCapitalHoldRsp>();
        /// <summary>
        /// Both parameter caches are cleared together when a snapshot falls on a different calendar
        /// day.
        /// </summary>
        private ConcurrentDictionary<string, StockCloudParamKDJ> dicStockParamKDJ = new ConcurrentDictionary<string, StockCloudParamKDJ>();
        private ConcurrentDictionary<string, StockCloudParamMACD> dicStockParamMACD = new ConcurrentDictionary<string, StockCloudParamMACD>();
        public StockStrategyHandle()
        {

        }

        /// <summary>
        /// Invoked with no arguments once strategies and close prices for the current code have
        /// been stored.
        /// </summary>
        public Action StockStrategyLoaded;
        public string SecCode
        {
            get
            {
                return secCode;
            }
        }

        private void SetSecCode(string val)
        {
            secCode = val;
        }

        /// <summary>
        /// 获取当前股票下的价格柱
        /// </summary>
        /// <returns></returns>
        public List<StockPriceKV> GetStockPrices(string secCode)
        {
            // Returns the cached list instance itself, or a new empty list for an unknown code;
            // the result is null if the response had no vHistoryClosePrice.
            List<StockPriceKV> stockPriceKVs = new List<StockPriceKV>();
            if (dicSecCodeToHistoryClosePrice.ContainsKey(secCode))
            {
                stockPriceKVs = dicSecCodeToHistoryClosePrice[secCode];
            }
            return stockPriceKVs;
        }

        /// <summary>
        /// 获取策略
        /// </summary>
        /// <returns></returns>
        public List<StockStrategyInfo> GetStockStrategyInfos(string secCode)
        {
            // A new list is built so callers cannot change the cached list, though its items are
            // the same objects; a null cached list gives an empty result.
            var ss = new List<StockStrategyInfo>();
            if (dicSecCodeToStockStrategy.ContainsKey(secCode))
            {
                dicSecCodeToStockStrategy[secCode]?.ForEach(item =>
                {
                    ss.Add(item);
                });
            }
            return ss;
        }

        /// <summary>
        /// Returns a Copy of the chosen strategy, or null when the code has no strategies.
        /// </summary>
        public StockStrategyInfo GetStockStrategyInfo(string secCode, string StrategyId)
        {
            StockStrategyInfo ssi = null;
            List<StockStrategyInfo> lstssi = GetStockStrategyInfos(secCode);
            // An id with no match falls back to the first strategy.
            if (!string.IsNullOrEmpty(StrategyId))
            {
                ssi = lstssi?.FirstOrDefault(p => p.sStrategyId == StrategyId);
                if (ssi == null)
                {
                    ssi = lstssi?.FirstOrDefault();
                }
            }
            else
            {
                ssi = lstssi?.FirstOrDefault();
            }

            if (ssi != null)
            {
                return ssi.Copy();
            }
            return null;
        }

        public void Init(MQuote quote, string WindowId)
        {
            var quoteSecCode = quote.SecCode;
            // Calling again with the current code returns here, so the window mapping is not
            // updated and nothing is queried again.
            if (!string.IsNullOrEmpty(this.SecCode)
                && this.SecCode == quoteSecCode)
            {
                return;
            }
            // Set before the queries so that StockStrategyQueryCallback accepts the response for
            // this code.
            SetSecCode(quoteSecCode);

            if (!dicWindowIdToSecCode.ContainsKey(WindowId))
            {
                dicWindowIdToSecCode.Add(WindowId, quoteSecCode);
            }
            else
            {
                dicWindowIdToSecCode[WindowId] = quoteSecCode;
            }

            // Runs after the mapping update, so the new code is among the codes kept.
            SetChangeSecCodeList();


            // Account id and login ticket come from DataCenterContext, which must be logged in
            // before Init runs.
            StockStratQueryReq stSsq = new StockStratQueryReq { sAccountId = DataCenterContext.AccountInfo.iAccountId.ToString(), sDtSecCode = quoteSecCode, stAccountTicket = DataCenterContext.LoginInfo.stAccountTicket };
            var stockCloudStrategy = DataCenterContext.Get<IStockCloudStrategy>();
            stockCloudStrategy.StockStrategyQuery(stSsq, StockStrategyQueryCallback);

            // The capital history and the KDJ/MACD parameters are requested independently of the
            // strategy query.
            GetStrategyHistDataQuery(quoteSecCode);
            UpdataSecQuote(quote.Snapshot);
        }

        /// <summary>
        /// Moves the mapping from oldId to newId; a null or unknown oldId maps newId to an empty
        /// string. Caches are not pruned here.
        /// </summary>
        public void ChangeWindowId(string oldId, string newId)
        {
            if (string.IsNullOrEmpty(newId))
            {
                return;
            }
            string secCode = string.Empty;
            if (oldId != null
                 && dicWindowIdToSecCode.ContainsKey(oldId))
            {
                secCode = dicWindowIdToSecCode[oldId];
                dicWindowIdToSecCode.Remove(oldId);
            }

            if (dicWindowIdToSecCode.ContainsKey(newId))
            {
                dicWindowIdToSecCode[newId] = secCode;
            }
            else
            {
                dicWindowIdToSecCode.Add(newId, secCode);
            }
        }

        private void SetChangeSecCodeList()
        {
            // Copying Keys with ToList lets entries be removed inside ForEach without changing the
            // collection being enumerated.
            var dicScodeinUsed = dicWindowIdToSecCode.Values.ToList();
            dicSecCodeToHistoryClosePrice.Keys.ToList().ForEach(p =>
            {
                if (!dicScodeinUsed.Contains(p))
                {
                    dicSecCodeToHistoryClosePrice.Remove(p);
                }
            });
            dicSecCodeToStockStrategy.Keys.ToList().ForEach(p =>
            {
                if (!dicScodeinUsed.Contains(p))
                {
                    dicSecCodeToStockStrategy.Remove(p);
                }
            });
        }


        /// <summary>
        /// Gives the stored response's vCapitalVal list, or a new empty list when no response with
        /// data has been stored for the code.
        /// </summary>
        public List<StrateyCapitalHoldVal> GetStrateyCapitalHoldVal(string code)
        {
            var result = new List<StrateyCapitalHoldVal>();

            dicSecCodeToStrategyDa.TryGetValue(code, out StrategyCapitalHoldRsp data);
            if (data != null)
            {
                result = data.vCapitalVal;
            }

            return result;
        }

        public void GetStrategyHistDataQuery(string code)
        {
            StrategyCapitalHoldReq StrategyCapitalHoldReq = new StrategyCapitalHoldReq();
            StrategyCapitalHoldReq.sAccountId = DataCenterContext.AccountInfo.iAccountId.ToString();
            StrategyCapitalHoldReq.sStockCode = code;
            // Asks for up to 250 records starting at offset 0.
            StrategyCapitalHoldReq.iWantNum = 250;
            StrategyCapitalHoldReq.iOffsetNum = 0;
            var stockCloudStrategy = DataCenterContext.Get<IStockCloudStrategy>();
            stockCloudStrategy.StrategyHistDataQuery(StrategyCapitalHoldReq, (StockHistDataRsp) => {
                if (StockHistDataRsp != null)
                {
                    var data = StockHistDataRsp.Data;
                    var strval = StockHistDataRsp.Data?.sRepInfo;
                    // Long text keeps only its last 22400 characters, cut back to the first ';' so
                    // it starts at a separator: for a length of 30000, the tail starts at 7600,
                    // and a ';' at tail index 15 removes characters 0 to 14.
                    if (strval?.Length > 22400)
                    {
                        var showstrval = strval.Substring(strval.Length - 22400);
                        var lastindex = showstrval.IndexOf(';');
                        StockHistDataRsp.Data.sRepInfo = showstrval.Remove(0, lastindex);
                    }

                    // data is the same object whose sRepInfo was trimmed, so the trimmed text is
                    // what gets cached; a null Data is also stored.
                    dicSecCodeToStrategyDa.AddOrUpdate(code, data, (_, __) => data);
                }
            });
        }

        /// <summary>
        /// Null until the KDJ query for this code has answered with at least one entry.
        /// </summary>
        public StockCloudParamKDJ GetKdjOptimal(string code)
        {
            dicStockParamKDJ.TryGetValue(code, out StockCloudParamKDJ data);
            return data ?? null;
        }

        public StockCloudParamMACD GetMacdOptimal(string code)
        {
            dicStockParamMACD.TryGetValue(code, out StockCloudParamMACD data);
            return data ?? null;
        }

        /// <summary>
        /// Refreshes the KDJ/MACD caches for the snapshot's code, clearing them first when the
        /// snapshot's day differs from the first stored snapshot's day.
        /// </summary>
        private void UpdataSecQuote(SecQuote quote)
        {
            if (quote == null)
            {
                return;
            }
            if (_SecQuote == null)
            {
                _SecQuote = quote;
            }
            else
            {
                // iTime is converted with DateTimeUtil, and only the calendar dates are compared.
                DateTime temp = DateTimeUtil.GetDateTime(quote.iTime);
                DateTime temp2 = DateTimeUtil.GetDateTime(_SecQuote.iTime);
                bool isnewday = (temp.Date != temp2.Date);
                if (isnewday)
                {
                    dicStockParamKDJ.Clear();
                    dicStockParamMACD.Clear();
                }
            }
            // Only codes with no cached parameters are queried; a failed or empty response leaves
            // the code absent, so the next call queries again.
            if (!dicStockParamKDJ.ContainsKey(quote.SecCode))
            {
                var req = new StockQueryReq { vStockCode = new List<string> { quote.SecCode } };
                var stockCloudStrategy = DataCenterContext.Get<IStockCloudStrategy>();
                stockCloudStrategy.stockCloudParamKDJQuery(req, (Response<StockCloudParamKDJRsp> stockCloudParamKDJRsp) => {
                    if (req.vStockCode.Contains(quote.SecCode))
                    {
                        if (stockCloudParamKDJRsp != null && stockCloudParamKDJRsp.ErrorCode == 0 && stockCloudParamKDJRsp.Data != null)
                        {
                            if (stockCloudParamKDJRsp.Data.vKDJParam?.Count > 0)
                            {
                                // Only the first returned parameter set is kept.
                                StockCloudParamKDJ paramKDJ = stockCloudParamKDJRsp.Data.vKDJParam[0];
                                dicStockParamKDJ.AddOrUpdate(quote.SecCode, paramKDJ, (_, __) => paramKDJ);
                            }
                        }
                    }
                });
            }
            if (!dicStockParamMACD.ContainsKey(quote.SecCode))
            {
                var req = new StockQueryReq { vStockCode = new List<string> { quote.SecCode } };
                var stockCloudStrategy = DataCenterContext.Get<IStockCloudStrategy>();
                stockCloudStrategy.stockCloudParamMACDQuery(req, (Response<StockCloudParamMACDRsp> stockCloudParamMACDRsp) => {
                    if (req.vStockCode.Contains(quote.SecCode))
                    {
                        if (stockCloudParamMACDRsp != null && stockCloudParamMACDRsp.ErrorCode == 0 && stockCloudParamMACDRsp.Data != null)
                        {
                            if (stockCloudParamMACDRsp.Data.vMACDParam?.Count > 0)
                            {
                                // Same handling as KDJ: only the first MACD entry is stored.
                                StockCloudParamMACD paramMACD = stockCloudParamMACDRsp.Data.vMACDParam[0];
                                dicStockParamMACD.AddOrUpdate(quote.SecCode, paramMACD, (_, __) => paramMACD);
                            }
                        }
                    }
                });
            }
        }

        private void StockStrategyQueryCallback(Response<StockStratQueryRsp> stock)
        { 
            // Responses for any code other than the current one, including late replies after a
            // code change, are dropped.
            if (stock?.Data?.stQueryItem?.sDtSecCode != this.SecCode)
            {
                return;
            }
            var code = stock.Data.stQueryItem.sDtSecCode;
            if (!dicSecCodeToStockStrategy.ContainsKey(code))
            {
                dicSecCodeToStockStrategy.Add(code, new List<StockStrategyInfo>());
            }
            List<StockStrategyInfo> lstssi = dicSecCodeToStockStrategy[code];
            // The list is refilled in place, booked strategies first, so GetStockStrategyInfo
            // falls back to the first booked strategy when there is one.
            lstssi.Clear();
            stock?.Data?.stQueryItem?.vBookedStrateInfo?.ForEach(p =>
            {
                lstssi.Add(p);
            });
            stock?.Data?.stQueryItem?.vStockStrategyInfo?.ForEach(p =>
            {
                lstssi.Add(p);
            });

            // May be null; it is stored as is, so GetStockPrices can return null for this code.
            var list = stock?.Data?.stQueryItem?.vHistoryClosePrice;

            if (!dicSecCodeToHistoryClosePrice.ContainsKey(code))
            {
                dicSecCodeToHistoryClosePrice.Add(code, list);
            }
            else
            {
                dicSecCodeToHistoryClosePrice[code] = list;
            }
            StockStrategyLoaded?.Invoke();
        }
    }
}
