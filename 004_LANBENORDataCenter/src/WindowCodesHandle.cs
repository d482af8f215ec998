/*
 * Shared base for singleton data handlers that track which securities each window shows and how
 * many bars to request for each security. Quotes are kept per window id in nested concurrent
 * dictionaries, so re-registering a code updates it, and closing or renaming a window drops or
 * moves its whole set. Derived classes read the bar count through ReqCount, which falls back to
 * 1000 for codes never reported.
 */
using System.Collections.Concurrent;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 按窗口登记所看证券、按证券记K线请求条数的数据类（资金类大数据、牛熊周期）共用的部分
    /// </summary>
    public abstract class WindowCodesHandle<T> : Singleton<T> where T : new()
    {
        // 窗口编号 → (证券代码 → 行情)
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, SecQuote>> _dicAllCodes = new ConcurrentDictionary<string, ConcurrentDictionary<string, SecQuote>>();

        // 证券代码 → 请求条数（K线根数多于缺省时由图表告知）
        private readonly ConcurrentDictionary<string, int> _reqCount = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// 登记（或更新）窗口 windowId 所看的证券
        /// </summary>
        public void AddOrUpdateDicAllCodes(string windowId, SecQuote quote)
        {
            // A null window id or a missing code is ignored.
            if (windowId == null || quote?.sDtSecCode == null)
                return;
            // A code registered again in the same window replaces the earlier quote.
            _dicAllCodes.GetOrAdd(windowId, key => new ConcurrentDictionary<string, SecQuote>())[quote.sDtSecCode] = quote;
        }

        /// <summary>
        /// 窗口关闭：去掉它登记的证券
        /// </summary>
        public void RemoveDicAllCodes(string windowId)
        {
            ConcurrentDictionary<string, SecQuote> codes;
            if (windowId != null)
                _dicAllCodes.TryRemove(windowId, out codes);
        }

        /// <summary>
        /// 窗口换了编号：它登记的证券改记到新编号下
        /// </summary>
        public void ChangeWindowId(string oldId, string newId)
        {
            ConcurrentDictionary<string, SecQuote> codes;
            // Does nothing if oldId is not registered. An existing entry under newId is replaced,
            // not merged.
            if (oldId == null || newId == null || !_dicAllCodes.TryRemove(oldId, out codes))
                return;
            _dicAllCodes[newId] = codes;
        }

        /// <summary>
        /// 图表载入的K线多于缺省条数时，按它的根数取
        /// </summary>
        public void UpdateReqCount(string secCode, int reqCount)
        {
            if (secCode != null)
                _reqCount[secCode] = reqCount;
        }

        protected int ReqCount(string secCode)
        {
            int count;
            return secCode != null && _reqCount.TryGetValue(secCode, out count) ? count : 1000;
        }
    }
}
