/*
 * Builds a price-by-price volume breakdown for one security. QuotePriceTickData keeps a list of
 * per-price buy volume, sell volume and trade count, fed from an initial PriceTickRsp, from
 * successive L1 snapshots (inferring volume and side from the change against the previous
 * snapshot) or from L2 trade records. After each update it rebuilds a list of
 * QuotePriceTickItemModel rows, each holding its share of total volume and a bar width relative to
 * the largest single-side volume. A quote must reach InitData first, since it binds the security
 * code that every handler checks.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.Stock.Model
{
    public class QuotePriceTickData
    {
        /// <summary>
        /// True only after InitData received a non-null quote; while false, HandleL1Quote
        /// initializes instead of counting.
        /// </summary>
        bool _isInitialized;

        /// <summary>
        /// 证券代码
        /// </summary>
        public string SecCode;

        /// <summary>
        /// Base for each row's ChangePct; only InitData sets it, from the quote's close.
        /// </summary>
        private double _preClose;
        /// <summary>
        /// Denominator for row percentages: taken from the response, replaced by the snapshot's
        /// cumulative volume on L1, and increased per trade on L2.
        /// </summary>
        private long _totalVolume;

        /// <summary>
        /// One entry per distinct price, matched by exact float equality on fPrice; every handler
        /// mutates this list.
        /// </summary>
        private List<PriceTickDesc> _priceTickCache;
        /// <summary>
        /// Last rows produced, returned unchanged whenever an input is rejected.
        /// </summary>
        private List<QuotePriceTickItemModel> _resultCache;
        /// <summary>
        /// Previous snapshot: baseline for volume growth on L1 and for the day-change check.
        /// </summary>
        private SecQuote _preQuote;

        /// <summary>
        /// Best bid and ask from the previous snapshot, read and then overwritten by
        /// GetBuySellDirection.
        /// </summary>
        private float _preBuy1Price;
        private float _preSell1Price;

        public QuotePriceTickData()
        {
            _priceTickCache = new List<PriceTickDesc>();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="quote"></param>
        public List<QuotePriceTickItemModel> InitData(PriceTickRsp data, SecQuote quote)
        {
            // A quote binds the code and seeds close and bid/ask; with no quote the object stays
            // uninitialized, so the next L1 snapshot calls InitData again.
            if (quote != null)//初始化quote数据
            {
                SecCode = quote.sDtSecCode;
                _preClose = quote.fClose;
                _preBuy1Price = quote.vBuyp?.Count > 0 ? quote.vBuyp[0] : 0;
                _preSell1Price = quote.vSellp?.Count > 0 ? quote.vSellp[0] : 0;
                _preQuote = quote;
                _isInitialized = true;
            }
            else
                _isInitialized = false;

            //处理PriceTickRsp数据
            if (data != null)
            {
                _totalVolume = data.lTotalVolume;
                // The response's list object itself becomes the cache, so later ticks add to and
                // change that same list.
                _priceTickCache = data.vPriceTickDesc != null ? data.vPriceTickDesc : new List<PriceTickDesc>();
            }
            else
            {
                _totalVolume = 0;
                _priceTickCache = new List<PriceTickDesc>();
            }

            // Reset here because HandleSource leaves _resultCache untouched when the cache is
            // empty.
            _resultCache = new List<QuotePriceTickItemModel>();
            return HandleSource();
        }

        /// <summary>
        /// 跨天时清空缓存数据
        /// </summary>
        /// <param name="quote"></param>
        /// <returns></returns>
        private bool CheckAndInitQuote(SecQuote quote)
        {
            // Compares the calendar day of the new snapshot with the previous one; a different day
            // empties the price list and returns true so the caller re-initializes. With no
            // previous snapshot it reports no change.
            if (_preQuote == null)
                return false;
            var date = quote.iTime.GetDateTime();
            var preDate = _preQuote.iTime.GetDateTime();
            if (date.Date != preDate.Date)
            {
                ClearCache();
                return true;
            }
            return false;
        }

        private void ClearCache()
        {
            if (_priceTickCache == null)
                _priceTickCache = new List<PriceTickDesc>();
            // Empties in place, so a list taken over from a PriceTickRsp is emptied as well.
            _priceTickCache.Clear();
        }

        /// <summary>
        /// Static, so all instances share it; only the L2 path takes this lock.
        /// </summary>
        static readonly object _lockObj = new object();

        /// <summary>
        /// 处理L1行情数据
        /// </summary>
        /// <param name="quote"></param>
        public List<QuotePriceTickItemModel> HandleL1Quote(SecQuote quote)
        {

            // Until a quote has bound the security code, the snapshot initializes rather than
            // counting a trade.
            if (!_isInitialized)
                return InitData(null, quote);

            // Snapshots for other securities leave the rows as they were.
            if (quote == null || quote.sDtSecCode != SecCode)
                return _resultCache;

            // A new trading day restarts from this snapshot with an empty price list and zero
            // total.
            if (CheckAndInitQuote(quote))
                return InitData(null, quote);

            // Snapshots are counted only in L1 mode; otherwise they are neither counted nor kept
            // as _preQuote, and the rows are just rebuilt.
            if (DataCenterContext.QuoteLevel == QuoteLevel.L1)
            {
                // A trade is counted when regular plus after-hours volume grew, or when the last
                // price moved and some volume exists. Example: 1000 then 1200 counts; 1000 at
                // 10.00 then 1000 at 10.01 also counts, using lNowVolume.
                if (quote.lVolume + quote.stOtherData.lAfterVolume > _preQuote.lVolume + _preQuote.stOtherData.lAfterVolume
                    ||
                    (quote.fNow!= _preQuote.fNow && quote.lVolume + quote.stOtherData.lAfterVolume>0))//当前成交量大于上次成交量
                {
                    var direction = GetBuySellDirection(quote);
                    //修正成交量
                    var volume = quote.lNowVolume;
                    // In after-hours trading the growth in after-hours volume since the previous
                    // snapshot replaces the last-trade volume.
                    if (quote.stOtherData.lAfterVolume != 0)
                    {
                        // Example: after-hours volume 500 before and 800 now gives 300.
                        volume = quote.stOtherData.lAfterVolume - _preQuote.stOtherData.lAfterVolume;
                    }
                    // Set to lVolume alone, without after-hours volume, so shares are measured
                    // against the day's regular volume rather than the counted trades.
                    _totalVolume = quote.lVolume;

                    //原始对象找价格数据
                    PriceTickDesc resultPriceTickDesc = _priceTickCache?.FirstOrDefault(s => s.fPrice == quote.fNow);
                    // New price levels are appended in arrival order; nothing here sorts the list.
                    if (resultPriceTickDesc == null)
                    {
                        resultPriceTickDesc = new PriceTickDesc();
                        resultPriceTickDesc.fPrice = quote.fNow;
                        _priceTickCache.Add(resultPriceTickDesc);
                    }

                    if (direction)
                    {
                        resultPriceTickDesc.lBuyVolume += volume;
                    }
                    else
                    {
                        resultPriceTickDesc.lSellVolume += volume;
                    }

                    // Each qualifying snapshot counts as one trade at its price, whatever its
                    // volume.
                    resultPriceTickDesc.lNumtrades++;
                }
                // Kept after the check so the next snapshot is compared with this one.
                _preQuote = quote;
            }

            return HandleSource();
        }

        /// <summary>
        /// Seeds the L2 path from a snapshot only: code, close and bid/ask are taken, while the
        /// price list and total start empty.
        /// </summary>
        public List<QuotePriceTickItemModel> HandleL2QuoteInit(SecQuote quote)
        {
            return InitData(null, quote);
        }



        /// <summary>
        /// 处理L2逐笔
        /// </summary>
        /// <param name="l2Trans"></param>
        public List<QuotePriceTickItemModel> HandleL2Quote(L2Trans l2Trans)
        {
            // Trades for another security or an empty batch leave the rows as they were.
            if (l2Trans == null || l2Trans.sDtSecCode != SecCode || !l2Trans.vTransDesc.IsNotNullAndEmpty())
                return _resultCache;

            if (_priceTickCache == null)
                _priceTickCache = new List<PriceTickDesc>();

            
            lock (_lockObj)
            {
                l2Trans.vTransDesc.ForEach(s =>
                {
                    // A buy order number above the sell order number counts as a buy; equal or
                    // lower counts as a sell.
                    var direction = s.iTradeBuyNo > s.iTradeSellNo;

                    PriceTickDesc resultPriceTickDesc = _priceTickCache?.FirstOrDefault(x => x.fPrice == s.fTradePrice);
                    if (resultPriceTickDesc == null)
                    {
                        resultPriceTickDesc = new PriceTickDesc();

                        resultPriceTickDesc.fPrice = s.fTradePrice;
                        _priceTickCache.Add(resultPriceTickDesc);
                    }

                    if (direction)
                    {
                        resultPriceTickDesc.lBuyVolume += s.lTradeQty;
                    }
                    else
                    {
                        resultPriceTickDesc.lSellVolume += s.lTradeQty;
                    }

                    resultPriceTickDesc.lNumtrades++;

                    // Unlike L1, the total grows by each trade's quantity.
                    _totalVolume += s.lTradeQty;
                });
            }

            return HandleSource();
        }


        /// <summary>
        /// 从快照数据分析成交方向
        /// 交易是指买卖都与对手方挂单成交。
        /// 现主要提供主动类交易列表 即根据当前最新价的大小与买卖一挂单价格关系来确定，买入价格大于等于卖一取卖一值作为最新价（即主动买入）。
        /// 卖出价格等于或小于买一的取买一价格作为最新成交价（即主动卖出）。
        /// </summary>
        /// <param name="quote"></param>
        /// <returns></returns>
        public bool GetBuySellDirection(SecQuote quote)
        {
            // Codes: 0 active buy, 1 active sell, 2 neutral; only 0 returns true, so neutral
            // trades land on the sell side.
            int direction = 0;
            // After hours the side depends only on the first bid volume: positive means sell,
            // otherwise buy, and the saved bid/ask are left as they were.
            if (quote.stOtherData.lAfterVolume != 0)
            {
                if (quote.vBuyv[0] > 0)
                    return false;
                else
                    return true;
            }

            // Index 0 of both price lists is read directly, so each needs at least one element
            // here.
            var now = quote.fNow;
            var b1 = quote.vBuyp[0];
            var s1 = quote.vSellp[0];
            // When the previous bid and ask differ, the last price is tested against them first,
            // then against the current ones. Example: previous 10.00/10.02, current 10.01/10.03,
            // last 10.01 is neither ≤10.00 nor ≥10.02 but is ≤10.01, so it is a sell.
            if (_preBuy1Price != _preSell1Price)
            {
                if (now <= _preBuy1Price)//小于上一笔买一价主卖
                    direction = 1;
                else if (now >= _preSell1Price)//大于等于上一笔卖一价主买
                    direction = 0;
                else if (now <= b1)//主卖
                    direction = 1;
                else if (now < s1)//大于等于当前买一价 小于等于当前卖一价为平盘中性
                    direction = 2;
                else
                    direction = 0;
            }
            else if (now <= b1)//主卖
                direction = 1;
            else
                direction = 0;//主买

            // Saved for the next call, so each snapshot's side depends on the one before.
            _preBuy1Price = b1;
            _preSell1Price = s1;

            //0主买，1主卖
            return direction == 0;
        }

        private List<QuotePriceTickItemModel> HandleSource()
        {
            // A null or empty cache gives a fresh empty list and leaves _resultCache as it was.
            if (!_priceTickCache.IsNotNullAndEmpty())
                return new List<QuotePriceTickItemModel>();

            var maxBuyVolume = _priceTickCache.Max(s => s.lBuyVolume);
            var maxSellVolume = _priceTickCache.Max(s => s.lSellVolume);
            // Widths scale against the larger of the biggest buy and biggest sell volume. Example:
            // max buy 300, max sell 500 gives 500, so a row buying 250 has BuyWidth 0.5.
            var max = maxBuyVolume > maxSellVolume ? maxBuyVolume : maxSellVolume;

            var result = new List<QuotePriceTickItemModel>();
            for (int i = 0; i < _priceTickCache.Count; i++)
            {
                var item = new QuotePriceTickItemModel();
                item.SetData(_priceTickCache[i], _totalVolume, _preClose, max);
                result.Add(item);
            }

            // Rows are new objects on every call, so bindings receive a replaced list instead of
            // updated items.
            _resultCache = result;
            return result;
        }
    }

    /// <summary>
    /// 逐价ＵＩ数据源
    /// </summary>
    public class QuotePriceTickItemModel : ViewModelBase
    {
        /// <summary>
        /// 价
        /// </summary>
        private float _Price;
        /// <summary>
        /// 累计幅度
        /// </summary>
        private double changePct;
        /// <summary>
        /// 买量
        /// </summary>
        private long buyVolume;
        /// <summary>
        /// Buy volume as a fraction of the total, e.g. 200 of 1000 gives 0.2.
        /// </summary>
        private double buyVolumePct;
        /// <summary>
        /// 买量权重 0-1
        /// </summary>
        private double buyWidth;
        /// <summary>
        /// 卖量
        /// </summary>
        private long sellVolume;
        private double sellVolumePct;
        /// <summary>
        /// 卖量权重 0-1
        /// </summary>
        private double sellWidth;
        /// <summary>
        /// 总量
        /// </summary>
        private long _Volume;
        private double volumePct;
        /// <summary>
        /// 成交笔数
        /// </summary>
        private long dealCount;

        /// <summary>
        /// Fills all properties from one price entry; a null entry leaves the row unchanged.
        /// </summary>
        public void SetData(PriceTickDesc data, long totalVolume, double preClose, double maxVolume)
        {
            if (data == null)
                return;
            Price = data.fPrice;
            // A fraction, not a percent: close 10 and price 10.5 give 0.05.
            ChangePct = preClose == 0 ? 0 : (Price - preClose) / preClose;
            BuyVolume = data.lBuyVolume;
            SellVolume = data.lSellVolume;
            // Counts only buy and sell volume attributed at this price.
            Volume = BuyVolume + SellVolume;
            DealCount = data.lNumtrades;
            if (totalVolume == 0)
            {
                BuyVolumePct = 0;
                SellVolumePct = 0;
                volumePct = 0;
            }
            else
            {
                BuyVolumePct = (double)BuyVolume / totalVolume;
                SellVolumePct = (double)SellVolume / totalVolume;
                VolumePct = (double)Volume / totalVolume;
            }

            if (maxVolume == 0)
            {
                BuyWidth = 0;
                SellWidth = 0;
            }
            else
            {
                BuyWidth = BuyVolume / maxVolume;
                SellWidth = SellVolume / maxVolume;
            }
        }

        public float Price { get { return _Price; } set { _Price = value; OnPropertyChanged(() => Price); } }
        public double ChangePct { get { return changePct; } set { changePct = value; OnPropertyChanged(() => ChangePct); } }
        public long BuyVolume { get { return buyVolume; } set { buyVolume = value; OnPropertyChanged(() => BuyVolume); } }
        public double BuyVolumePct { get { return buyVolumePct; } set { buyVolumePct = value; OnPropertyChanged(() => BuyVolumePct); } }
        public double BuyWidth { get { return buyWidth; } set { buyWidth = value; OnPropertyChanged(() => BuyWidth); } }
        public long SellVolume { get { return sellVolume; } set { sellVolume = value; OnPropertyChanged(() => SellVolume); } }
        public double SellVolumePct { get { return sellVolumePct; } set { sellVolumePct = value; OnPropertyChanged(() => SellVolumePct); } }
        public double SellWidth { get { return sellWidth; } set { sellWidth = value; OnPropertyChanged(() => SellWidth); } }
        public long Volume { get { return _Volume; } set { _Volume = value; OnPropertyChanged(() => Volume); } }
        public double VolumePct { get { return volumePct; } set { volumePct = value; OnPropertyChanged(() => VolumePct); } }
        public long DealCount { get { return dealCount; } set { dealCount = value; OnPropertyChanged(() => DealCount); } }

    }
}
