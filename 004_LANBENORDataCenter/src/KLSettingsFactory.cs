/*
 * Keeps K-line chart settings in memory as managers keyed by window instance name, loaded from and
 * saved to the user's local data table. Init starts a background load that reads every stored
 * property row, builds the global and default managers, seeds each with the rows whose window name
 * matches its key, and then signals an event that both manager getters wait on. Reads and writes
 * go to one of those two managers. StoreData gathers every manager's rows, writes deletions,
 * insertions and updates by status, and then marks all rows as stored. ResetData and CancelChange
 * rebuild state through the same cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Singleton holding the settings managers and the flat list of property rows that loading and
    /// saving pass through.
    /// </summary>
    public class KLSettingsFactory : Singleton<KLSettingsFactory>
    {
        #region Fields

        /// <summary>
        /// Dictionary key and row window name for the global manager; GenKLSettingsManager builds
        /// the global manager type only for this key.
        /// </summary>
        public const string KLINE_GLOBAL_SETTINGS_INSNTANCE_NAME = "K_Line_Global_Settings";
        /// <summary>
        /// Dictionary key and row window name for the default manager, which answers lookups by
        /// security, market, K-line type and signal group.
        /// </summary>
        public const string KLINE_DEFAULT_SETTINGS_INSTANCE_NAME = "K_Line_Default_Settings";
        /// <summary>
        /// 配置缓存 字典
        /// </summary>
        private Dictionary<string, IKLSettingsManager> klSettingsManagers;
        /// <summary>
        /// 配置属性集合
        /// </summary>
        private List<IKLPropertyModel> kLPropertiesCache;
        /// <summary>
        /// 默认
        /// </summary>
        private IKLSettingsManager defaultKLSettingsManager;
        /// <summary>
        /// 全局
        /// </summary>
        private IKLSettingsManager globalKLSettingsManager;
        /// <summary>
        /// 初始化同步对象
        /// </summary>
        private ManualResetEvent initEvent = new ManualResetEvent(false);

        #endregion

        #region Ctor

        public KLSettingsFactory()
        {
            // Both collections start empty; managers are only created once Init has run InitCache.
            kLPropertiesCache = new List<IKLPropertyModel>();
            klSettingsManagers = new Dictionary<string, IKLSettingsManager>();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after ResetData has reset and stored all managers.
        /// </summary>
        public event System.Action OnReset;

        #endregion

        #region Props
        /// <summary>
        /// 是否有变化
        /// </summary>
        public bool IsChanged
        {
            get
            {
                // Checks just the default and global managers, the only two InitCache creates; it
                // blocks through the getters until loading is done.
                return this.DefaultKLSettingsManager.IsChanged || this.GlobalKLSettingsManager.IsChanged;
            }
        }

        /// <summary>
        /// 默认配置管理器
        /// </summary>
        public IKLSettingsManager DefaultKLSettingsManager
        {
            get
            {
                // Blocks until InitCache sets the event. The event is never reset, so after the
                // first load this returns at once, but if Init is never called every caller waits
                // indefinitely.
                this.initEvent.WaitOne();
                return defaultKLSettingsManager;
            }
        }

        /// <summary>
        /// 全局配置管理器
        /// </summary>
        public IKLSettingsManager GlobalKLSettingsManager
        {
            get
            {
                // Same wait as the default getter, so global reads and writes also block until
                // loading finishes.
                this.initEvent.WaitOne();
                return globalKLSettingsManager;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Returns immediately; the load runs on the thread pool, and callers synchronize
            // through the manager getters rather than this method.
            Task.Run(new System.Action(this.InitCache));
        }

        /// <summary>
        /// 获取全局属性
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyName">属性名</param>
        /// <param name="updatedCallback">必须有值，否则属性不会执行回调</param>
        /// <param name="sender"></param>
        /// <returns></returns>
        public T GetGlobalPropertyValue<T>(KLPropertyEnum propertyName, Action<IKLPropertyModel> updatedCallback, object sender)
        {
            // Forwards to the global manager, which the getter only returns after loading.
            return this.GlobalKLSettingsManager.GetPropertyValue<T>(propertyName, updatedCallback, sender);
        }

        /// <summary>
        /// 设置全局属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        public void SetGlobalPropertyValue<T>(T value, KLPropertyEnum propertyName)
        {
            // Forwards to the global manager, which takes no security, market or chart arguments.
            this.GlobalKLSettingsManager.SetPropertyValue<T>(value, propertyName);
        }

        /// <summary>
        /// 获取单一属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyName"></param>
        /// <param name="udpateCallBack"></param>
        /// <param name="sender"></param>
        /// <param name="secType"></param>
        /// <param name="marketType"></param>
        /// <param name="klType"></param>
        /// <param name="zhanfaName"></param>
        /// <param name="isBigKLineChart"></param>
        /// <returns></returns>
        public T GetPropertyValue<T>(
            KLPropertyEnum propertyName,
            Action<IKLPropertyModel> udpateCallBack,
            object sender,
            E_SEC_TYPE secType = E_SEC_TYPE.E_ST_STOCK,
            E_MARKET_TYPE marketType = E_MARKET_TYPE.E_MT_SH,
            E_K_LINE_TYPE klType = E_K_LINE_TYPE.E_KLT_DAYK,
            SignalGroupEnum zhanfaName = SignalGroupEnum.暂无,
            bool isBigKLineChart = true)
        {
            // Without the last five arguments, this looks up the value for Shanghai stocks on the
            // daily K-line, big chart, with no signal group.
            return this.DefaultKLSettingsManager.GetPropertyValue<T>(propertyName, udpateCallBack, sender, secType, marketType, klType, zhanfaName, isBigKLineChart);
        }

        /// <summary>
        /// 设置单一属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <param name="secType"></param>
        /// <param name="marketType"></param>
        /// <param name="klType"></param>
        /// <param name="zhanfaName"></param>
        /// <param name="isBigKLineChart"></param>
        public void SetPropertyValue<T>(
            T value,
KLPropertyEnum propertyName,
            E_SEC_TYPE secType = E_SEC_TYPE.E_ST_STOCK,
            E_MARKET_TYPE marketType = E_MARKET_TYPE.E_MT_SH,
            E_K_LINE_TYPE klType = E_K_LINE_TYPE.E_KLT_DAYK,
            SignalGroupEnum zhanfaName = SignalGroupEnum.暂无,
            bool isBigKLineChart = true)
        {
            // Forwards to the default manager with the same targeting arguments and defaults as
            // GetPropertyValue.
            this.DefaultKLSettingsManager.SetPropertyValue<T>(value, propertyName, secType, marketType, klType, zhanfaName, isBigKLineChart);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void StoreData(System.Action storedCallback, ActionStatus actionStatus = ActionStatus.NORMAL)
        {
            // Pulls fresh rows from every manager but keeps their Added, Updated and Deleted
            // statuses, which the three passes below select on.
            this.Update_KLPropertiesCache(false);
            // Cast requires every cached row to be a KLPropertyBaseModel, the type the data
            // service works with; any other type would throw here.
            var deleteList = this.kLPropertiesCache.Where(p => p.Status == KLPropertyStatusEnum.Deleted).Cast<KLPropertyBaseModel>().ToList();
            //  先删除
            if (deleteList.IsNotNullAndEmpty())
            {
                // Deletes go in one batch before any insert or update.
                DataCenterContext.Get<IGlobalUserLocalDataService>(null).DeleteTable(deleteList);
            }
            var addList = this.kLPropertiesCache.Where(p => p.Status == KLPropertyStatusEnum.Added).Cast<KLPropertyBaseModel>().ToList();
            if (addList.IsNotNullAndEmpty())
            {
                foreach (KLPropertyBaseModel item in addList)
                {
                    // Rows are inserted one at a time so each returned identity can be written
                    // back; for example, a new row that gets 42 keeps ID 42 in memory, and the
                    // status reset below stops it counting as new.
                    int id = DataCenterContext.Get<IGlobalUserLocalDataService>(null).InsertIdentityItem(item);
                    item.ID = id;
                }
            }
            var updateList = this.kLPropertiesCache.Where(p => p.Status == KLPropertyStatusEnum.Updated).Cast<KLPropertyBaseModel>().ToList();
            if (updateList.IsNotNullAndEmpty())
            {
                // Updated rows go in one batch after the inserts.
                DataCenterContext.Get<IGlobalUserLocalDataService>(null).UpdateTable(updateList);
            }
            foreach (var kv in this.klSettingsManagers)
            {

                // Managers are notified only after all writes, with NORMAL for a plain save and
                // RESET when called from ResetData.
                kv.Value.NotifyUpdate(actionStatus);
            }
            // Rebuilds the cache and marks every property as stored, with the saved value as its
            // stored value, so the next StoreData writes only what changes after this save (a
            // change back to an earlier value included) rather than inserting it again.
            this.Update_KLPropertiesCache(true);
            if (storedCallback != null)
            {
                // The callback runs asynchronously, so StoreData may return before it finishes.
                storedCallback.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void ResetData(E_SEC_TYPE secType, E_MARKET_TYPE marketType, System.Action reesetCallback, E_K_LINE_TYPE klType = E_K_LINE_TYPE.E_KLT_DAYK, SignalGroupEnum zhanfaName = SignalGroupEnum.暂无)
        {
            foreach (var kv in this.klSettingsManagers)
            {
                // Each manager resets the values that match these keys; the result is then
                // persisted through StoreData with RESET status.
                kv.Value.ResetData(secType, marketType, klType, zhanfaName);
            }
            this.StoreData(reesetCallback, ActionStatus.RESET);
            // Copied to a local so that a handler removed on another thread between the null check
            // and the call cannot cause a null reference.
            var reset = this.OnReset;
            if (reset == null)
                return;
            reset.BeginInvokeEx();
        }

        /// <summary>
        /// 取消未保存修改的数据
        /// </summary>
        public void CancelChange()
        {
            // Rereads the stored rows from the data service, so the managers' unsaved edits are
            // replaced by InitData below.
            this.Update_KLPropertiesCache();
            foreach (var kv in this.klSettingsManagers)
            {
                // Each manager only gets the rows whose window name matches its key, and a manager with no
                // stored rows is given an empty list.
                var properties = this.kLPropertiesCache.Where(p => p.WindowInstanceName == kv.Key).ToList();
                kv.Value.InitData(properties);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// 更新内存集合
        /// </summary>
        private void Update_KLPropertiesCache()
        {
            // Reads the rows of every window from one table; each row is converted with
            // GenerateObject before caching.
            var globalList = DataCenterContext.Get<IGlobalUserLocalDataService>(null).QueryTable<KLPropertyBaseModel>();       //  更新全局数据
            // Replaced rather than cleared, so a list obtained earlier keeps its old contents.
            this.kLPropertiesCache = new List<IKLPropertyModel>();
            if (globalList.IsNotNullAndEmpty())
            {
                globalList.ForEach(this.Add2KLPropertiesCache);
            }
            if (!this.kLPropertiesCache.IsNotNullAndEmpty())
            {
                this.kLPropertiesCache = new List<IKLPropertyModel>();
            }
        }

        private IKLSettingsManager InitKLSettingsManager(string key)
        {
            // Returns the existing manager for a repeated key, so Dictionary.Add in
            // GenKLSettingsManager never sees a duplicate.
            if (klSettingsManagers.ContainsKey(key))
            {
                return klSettingsManagers[key];
            }
            switch (key)
            {
                // The two known keys also fill their backing fields, which the public getters
                // return.
                case KLINE_DEFAULT_SETTINGS_INSTANCE_NAME:
                    this.defaultKLSettingsManager = this.GenKLSettingsManager(key);
                    return this.defaultKLSettingsManager;
                case KLINE_GLOBAL_SETTINGS_INSNTANCE_NAME:
                    this.globalKLSettingsManager = this.GenKLSettingsManager(key);
                    return this.globalKLSettingsManager;
                default:
                    // Any other key gets a default-type manager that is stored in the dictionary
                    // but in no field.
                    return this.GenKLSettingsManager(key);
            }

        }
        private IKLSettingsManager GenKLSettingsManager(string key)
        {
            IKLSettingsManager klSettingsManager = null;
            // Relies on kLPropertiesCache already being loaded; if it is empty, the new manager
            // starts with no rows.
            var subPropertyModels = this.kLPropertiesCache.Where(p => p.WindowInstanceName == key).ToList();
            // The global key gets the global manager type; every other key, the default one
            // included, gets a DefaultKLSettingsManager.
            if( key == KLSettingsFactory.KLINE_GLOBAL_SETTINGS_INSNTANCE_NAME)
            {
                klSettingsManager = new GlobalKLSettingsManager(key);
            }
            else
            {
                klSettingsManager = new DefaultKLSettingsManager(key);
            }
            // Seeded with its rows before it is registered in the dictionary that StoreData,
            // ResetData and CancelChange iterate.
            klSettingsManager.InitData(subPropertyModels);
            klSettingsManagers.Add(key, klSettingsManager);
            return klSettingsManager;
        }

        /// <summary>
        /// 更新缓存
        /// </summary>
        private void Update_KLPropertiesCache(bool syncGlobal)
        {
            // Built from the managers' own caches, not from the database, so unsaved edits are
            // included.
            List<IKLPropertyModel> list = new List<IKLPropertyModel>();
            foreach (var kv in this.klSettingsManagers)
            {
                // Each manager refreshes its own list before that list is read.
                kv.Value.UpdatedKLPropertiesCache();
                list.AddRange(kv.Value.KLPropertiesCache);
            }
            this.kLPropertiesCache = new List<IKLPropertyModel>(list);
            if (syncGlobal)            //  同步更新全局KL属性
            {
                // Only after a save do statuses go back to Default, with each row recording its
                // current value as stored.
                this.kLPropertiesCache.ForEach(p => { p.Status = KLPropertyStatusEnum.Default; p.SetStoredValue(); });
            }
        }

        private void InitCache()
        {
            // The load must come before manager creation, because GenKLSettingsManager filters
            // this cache by key.
            this.Update_KLPropertiesCache();
            this.globalKLSettingsManager = this.InitKLSettingsManager(KLSettingsFactory.KLINE_GLOBAL_SETTINGS_INSNTANCE_NAME);
            this.defaultKLSettingsManager = this.InitKLSettingsManager(KLSettingsFactory.KLINE_DEFAULT_SETTINGS_INSTANCE_NAME);
            // Set last, after both fields are assigned, which releases every waiting getter.
            initEvent.Set();
        }

        private void Add2KLPropertiesCache(KLPropertyBaseModel prop)
        {
            // Caches the object produced by GenerateObject rather than the queried row itself.
            this.kLPropertiesCache.Add(prop.GenerateObject());
        }

        #endregion
    }
}
