/*
 * Keeps one shared QuoteCacheData<T> for each key and quote level, creating it on the first
 * request and returning the stored instance after that. Each T has its own static dictionary.
 */
using LANBENOR.Core;

using System;

using System.Collections.Concurrent;



namespace LANBENOR.DataCenter
{
    public static class QuoteCacheDataManager<T>
    {

        private static ConcurrentDictionary<string, QuoteCacheData<T>> _quoteCacheDataCache = new ConcurrentDictionary<string, QuoteCacheData<T>>();



        public static QuoteCacheData<T> Get(string key, QuoteLevel quoteLevel = 0, bool isAllMarketSubcribe = false)
        {

            QuoteCacheData<T> quoteCacheData = null;

            // The lookup key joins key with the level's text, so "AB" with level text "1" gives
            // "AB1". isAllMarketSubcribe is left out of the key, so a cached entry is returned
            // whatever that flag is.
            if(true == _quoteCacheDataCache.TryGetValue(String.Format("{0}{1}", key, quoteLevel), out quoteCacheData))

                return quoteCacheData;



            quoteCacheData = new QuoteCacheData<T>(quoteLevel, key, isAllMarketSubcribe);

            _quoteCacheDataCache.TryAdd(String.Format("{0}{1}", key, quoteLevel), quoteCacheData);



            return quoteCacheData;

        }
    }
}
