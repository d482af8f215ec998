/*
 * Keeps the user's notes for each security in an in-memory dictionary backed by the user local
 * database, alongside the grid configuration list. InitNote loads all notes after login, and
 * SaveNote writes one note through to the database and updates the cache. Both replace the
 * dictionary with a new instance instead of changing it, so a reader holding the old one never
 * sees it change. A save calls the weakly held callbacks with the saved note, and both methods
 * raise OnCacheDictChanged.
 */
using System.Collections.Generic;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 个股备注与表格字段配置：经 LazySingleton&lt;StockNoteManager&gt;.Instance 取用
    /// </summary>
    public class StockNoteManager
    {
        private List<TGridConfig> gridConfigs = new List<TGridConfig>();

        /// <summary>
        /// 备注按证券代码缓存（InitNote 从用户本地库读入）
        /// </summary>
        private Dictionary<string, TStockNote> notes = new Dictionary<string, TStockNote>();

        /// <summary>
        /// 当前所看自选股分组（打开备注面板时带上）
        /// </summary>
        public string GroupGuid { get; set; }

        /// <summary>
        /// 备注缓存整体更换后（载入或保存）触发
        /// </summary>
        public event System.Action OnCacheDictChanged;

        private readonly LANBENOR.Utility.WeakEventCache<TStockNote> noteCallbacks = new LANBENOR.Utility.WeakEventCache<TStockNote>();

        /// <summary>
        /// 登记备注保存时的回调（只弱引用 recipient）
        /// </summary>
        public void Register(System.Action<TStockNote> callback, object recipient)
        {
            noteCallbacks.Register(callback, recipient);
        }

        public void UnRegister(System.Action<TStockNote> callback, object recipient)
        {
            noteCallbacks.UnRegister(callback, recipient);
        }

        /// <summary>
        /// 该证券的备注，没有则为 null
        /// </summary>
        public TStockNote GetNote(string secCode)
        {
            TStockNote note;
            // A null code returns null instead of reaching the dictionary, which would throw.
            return secCode != null && notes.TryGetValue(secCode, out note) ? note : null;
        }

        /// <summary>
        /// 全部备注
        /// </summary>
        public List<TStockNote> GetNotes()
        {
            // Returns a copy, so callers can change the list without touching the cache.
            return new List<TStockNote>(notes.Values);
        }

        /// <summary>
        /// 保存备注到用户本地库（已有则更新）并更新缓存
        /// </summary>
        public void SaveNote(TStockNote note)
        {
            var service = DataCenterContext.Get<IAppUserLocalDataService>();
            // Whether the cache already holds the code decides between updating and inserting.
            if (notes.ContainsKey(note.SecCode))
                service.UpdateTable(note);
            else
                service.InsertTable(new List<TStockNote> { note });
            // Copying and then assigning swaps in a new dictionary, so an enumeration of the old
            // one is not disturbed.
            var dict = new Dictionary<string, TStockNote>(notes);
            dict[note.SecCode] = note;
            notes = dict;
            // Callbacks receive the single note, and the event fires only after the new cache is
            // in place.
            noteCallbacks.Invoke(note);
            OnCacheDictChanged?.Invoke();
        }

        /// <summary>
        /// 登录后读入用户的个股备注
        /// </summary>
        public void InitNote()
        {
            var list = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TStockNote>() ?? new List<TStockNote>();
            var dict = new Dictionary<string, TStockNote>();
            foreach (var note in list)
            {
                // Notes without a code are dropped, and for a duplicate code the last note read
                // wins.
                if (!string.IsNullOrEmpty(note.SecCode))
                    dict[note.SecCode] = note;
            }
            notes = dict;
            OnCacheDictChanged?.Invoke();
        }

        /// <summary>
        /// 加载F10默认字段设置：从用户本地库读出表格配置
        /// </summary>
        public void InitGridConfig()
        {
            // A null query result becomes an empty list, so gridConfigs is never null.
            gridConfigs = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TGridConfig>() ?? new List<TGridConfig>();
        }
    }
}
