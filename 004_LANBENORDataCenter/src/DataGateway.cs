/*
 * Holds one stock data cache per security code, created on first request through the indexer, and
 * drives them all from one timer thread. The constructor builds the timer with an interval
 * argument of 5000 and SecurityDataCacheTimerCallBack as its tick, and the indexer starts it
 * whenever it creates a new cache. Each tick visits every cache currently in the dictionary and
 * lets that cache's timer caches refresh. DisposeCache takes a cache out of the dictionary and
 * then disposes it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
using Amib.Threading;

namespace LANBENOR.DataCenter
{
    public class DataGateway : IDataCache
    {
        private readonly ConcurrentDictionary<string, IStockDataCache> stockDataCaches =
            new ConcurrentDictionary<string, IStockDataCache>();

        private readonly TimerThread SecurityDataCacheTimer;
        private bool disposed;

        public DataGateway()
        {
            SecurityDataCacheTimer = new TimerThread(5000, SecurityDataCacheTimerCallBack);
        }

        public IStockDataCache this[string secCode]
        {
            get
            {
                if (secCode.IsNull())
                {
                    return null;
                }

                // Existing caches are returned as they are; only a code not seen before creates a
                // StockDataCache.
                if (stockDataCaches.TryGetValue(secCode, out var stockDataCache))
                {
                    return stockDataCache;
                }

                stockDataCache = new StockDataCache(secCode);
                stockDataCaches.TryAdd(secCode, stockDataCache);
                
                
                SecurityDataCacheTimer.Start();

                return stockDataCache;
            }
        }

        public void InitCache(string secCode)
        {
            if (stockDataCaches.Count == 0)
            {
                SecurityDataCacheTimer.Wait();
            }
        }

        public void DisposeCache(string secCode)
        {
            // The cache is removed before Dispose, and each tick enumerates a snapshot of Values,
            // so ticks that start after removal no longer reach this cache.
            if (stockDataCaches.TryRemove(secCode, out var cache) && cache != null)
            {
                cache.Dispose();
            }
        }

        #region 定时更新缓存对象

        private void SecurityDataCacheTimerCallBack()
        {
            foreach (var stockDataCache in stockDataCaches.Values)
            {
                stockDataCache.GetTimerCaches()?.ForEach(i =>
                    i.OnTimerTick()); 
            }
        }

        #endregion

        #region 实现父接口

        //IDisposable.Dispose实现
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        //IDisposable.Dispose实现
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
