/*
 * Interfaces for caches keyed by security code, which initialise, look up and dispose each code's
 * cache.
 */
using System;

namespace LANBENOR.Model
{
    public interface IDataCacheBase : IDisposable
    {
        void InitCache(string secCode);
    }

    public interface IDataCache : IDataCacheBase, IDisposable
    {
        IStockDataCache this[string secCode] { get; }

        void DisposeCache(string secCode);
    }
}
