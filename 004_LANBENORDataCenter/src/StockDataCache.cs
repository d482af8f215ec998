/*
 * Gathers the data of one security code for formula and chart consumers. Base information is read
 * lazily from the global local table and cached. Quote, ticks, capital flow and plate lists are
 * fetched fresh on every call from the quote core or quote service. Bar data is delegated to
 * ChartDataHandler, keyed by the code, and Dispose removes that loader and empties the timer cache
 * list. InitCache can repoint the instance at another code, which also drops the cached base
 * information.
 */
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The data of one security the formula engine and charts read: its base information, quote,
    /// bars (through ChartDataHandler), ticks, capital flow and the stocks of a plate.
    /// </summary>
    public class StockDataCache : IStockDataCache
    {
        /// <summary>
        /// Every access shown locks on the list itself.
        /// </summary>
        private readonly List<ITimerDataCache> _timerCaches = new List<ITimerDataCache>();
        private SecInfo _baseInfo;

        public StockDataCache(string secCode)
        {
            SecCode = secCode;
            InitCache(secCode);
        }

        public string SecCode { get; private set; }

        public E_RESTORATION_TYPE Restoration { get; private set; } = E_RESTORATION_TYPE.None;

        public SecInfo BaseInfo
        {
            get
            {
                // Null also means not yet loaded, so an unknown code queries the table again on
                // every read.
                if (_baseInfo == null)
                {
                    var info = DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(x => x.sCode == SecCode).FirstOrDefault();
                    _baseInfo = info == null ? null : TCodeInfo.GetSecInfo(info);
                }
                return _baseInfo;
            }
        }

        public SecQuote Quote
        {
            get { return QuoteCore.GetQuote(SecCode); }
        }

        /// <summary>
        /// The cache of the plate (index) the security belongs to.
        /// </summary>
        public IStockDataCache IndexStockData
        {
            get
            {
                var indexCode = BaseInfo?.stPlateInfo?.sDtSecCode;
                // Returns null when there is no plate code or when the security is its own plate,
                // so an index never points at itself. Otherwise it indexes the shared data cache
                // by the plate code.
                return string.IsNullOrEmpty(indexCode) || indexCode == SecCode ? null : ContainerContext.Get<IDataCache>(null)[indexCode];
            }
        }

        public void InitCache(string secCode)
        {
            // Clearing _baseInfo makes the next BaseInfo read load the record for the new code.
            SecCode = secCode;
            _baseInfo = null;
        }

        public IChartDataLoader GetChartDataLoader(E_K_LINE_TYPE klineType, E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.None)
        {
            // Restoration keeps the last restoration requested here, and this is the only place it
            // changes.
            Restoration = restoration;
            return ChartDataHandler.GetDataLoader(SecCode, klineType, restoration);
        }

        public List<TickDesc> GetTickDesc(int startIndex = 0, int count = 100)
        {
            // The result is null, not an empty list, when the service gives no response or no
            // data.
            return DataCenterContext.Get<IQuoteService>().GetTick(SecCode, startIndex, count)?.Data?.vTickDesc;
        }

        public List<CapitalAllDDZDesc> GetCapitalDDZ(E_CAPITAL_DDZ_TYPE capitalType, int startIndex, int reqNum, E_K_LINE_TYPE klineType)
        {
            // The capital type enum is sent as its integer value.
            var req = new CapitalDDZReq { sDtSecCode = SecCode, iStartxh = startIndex, iNum = reqNum, eCapitalDDZType = (int)capitalType };
            return DataCenterContext.Get<IQuoteService>().GetNFCapitalAllDDZ(req)?.Data?.vCapitalAllDDZDesc;
        }

        public List<NFQuoteSortDesc> GetBlockData(string plateCode, SEC_QUOTE_PCSORT_FIELD sortField = SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG, SEC_QUOTE_PCSORT_DIRECTION sortDir = SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC)
        {
            var req = new NFQuotePlateStockListReq { sPlateCode = plateCode, eSortField = (int)sortField, eSortDir = (int)sortDir };
            // The request uses the data center's quote level. By default it uses the default sort
            // field and the descending direction.
            return DataCenterContext.Get<IQuoteService>().GetPCQuotePlateStockListSort(req, DataCenterContext.QuoteLevel)?.Data?.vNFQuoteSortDesc;
        }

        /// <summary>
        /// The finance value of the given index between start and end is kept on the server side
        /// of the formula engine; the cache has none of its own.
        /// </summary>
        public double GetFinanceData(double index, long start, long end)
        {
            // Always returns NaN, so callers must treat NaN as no value.
            return double.NaN;
        }

        public List<ITimerDataCache> GetTimerCaches()
        {
            lock (_timerCaches)
            {
                // The copy is taken under the lock, so callers can iterate it while the list
                // changes.
                return _timerCaches.ToList();
            }
        }

        public void Dispose()
        {
            lock (_timerCaches)
            {
                _timerCaches.Clear();
            }
            // This runs after the lock is released. The loader is keyed by the current SecCode, so
            // after InitCache only the latest code's loader is removed.
            ChartDataHandler.DeleteDataLoader(SecCode);
        }
    }
}
