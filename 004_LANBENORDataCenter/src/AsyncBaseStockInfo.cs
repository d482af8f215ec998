/*
 * Caches quote lists per security type in _data, fetching each from IQuoteService's sorted-quote
 * call on first request and ordering every list by code. LoadData fills the Shanghai A, Shenzhen A
 * and combined A-share lists up front, and later GetBaseStockInfo calls for those types return the
 * cached list without a request. A failed fetch is logged and returns null without caching, so the
 * next call tries again.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 异步加载股票基本信息
    /// </summary>
    public class AsyncBaseStockInfo : AsyncData<Dictionary<SecType, List<MQuote>>>
    {
        public AsyncBaseStockInfo() : base()
        {
            _data = new Dictionary<SecType, List<MQuote>>();
        }

        public override Dictionary<SecType, List<MQuote>> LoadData()
        {
            InitHotStock();
            return _data;
        }

        private void InitHotStock()
        {
            //沪市A股
            GetBaseStockInfo(SecType.SEC_SSE_A, E_MARKET_TYPE.MARKET_NONE);
            //深市A股
            GetBaseStockInfo(SecType.SEC_SZSE_A, E_MARKET_TYPE.MARKET_NONE);
            //沪深A股
            GetBaseStockInfo(SecType.SEC_A, E_MARKET_TYPE.MARKET_NONE);
        }

        public List<MQuote> GetBaseStockInfo(SecType type, E_MARKET_TYPE markType = E_MARKET_TYPE.MARKET_NONE)
        {
            // An index type is mapped to the A-share list of its market; with any other market it
            // stays SEC_INDEX and falls to the default case below, returning null.
            if (type == SecType.SEC_INDEX)
            {
                if (markType == E_MARKET_TYPE.MARKET_SZSE)
                {
                    type = SecType.SEC_SZSE_A;
                }
                else if (markType == E_MARKET_TYPE.MARKET_SSE)
                {
                    type = SecType.SEC_SSE_A;
                }
            }
            // Once stored, a list is returned as is and never refetched by this class.
            if (_data.ContainsKey(type))
            {
                return _data[type];
            }
            var req = new NFQuoteSortReq
            {
                eSortField = (int)Model.ESortField.ESORTFIELD_OFFER_RISE_RATE,
                eSortDir = (int)ESortDir.SORTDIR_ZhengXu,
                vReqField = new List<int>() { 0, 2 }
            };
            switch (type)
            {
                case SecType.SEC_SSE_A:
                    req.iSortSet = (int)HqMarketType.HMARKET_SHA;
                    break;
                case SecType.SEC_SZSE_A:
                    req.iSortSet = (int)HqMarketType.HMARKET_SZA;
                    break;
                case SecType.SEC_A:
                    req.iSortSet = (int)HqMarketType.HMARKET_AG;
                    break;
                default:
                    return null;
            }
            var recvUserQuote = DataCenterContext.Get<IQuoteService>()?.GetPCQuoteSort(req, DataCenterContext.QuoteLevel);
            if (recvUserQuote != null && recvUserQuote.ErrorCode == 0)
            {
                var list = new List<MQuote>();
                // Sorting by sSecCode here replaces whatever order the server returned.
                recvUserQuote.Data.vNFQuoteSortDesc.OrderBy(e => e.sSecCode).ToList().ForEach(e =>
                {
                    var quote = new MQuote(e.sSecCode);
                    quote.SetData(e);
                    list.Add(quote);
                });
                _data[type] = list;
                return _data[type];
            }
            else
            {
                // Also reached when the service or the response is null; the interpolated code and
                // message are then empty.
                LoggerHelper.Logger.Error($"获取涨幅列表数据失败，错误码：{recvUserQuote?.ErrorCode}，错误信息：{recvUserQuote?.ErrorMsg}");
                return null;
            }
        }
    }
}
