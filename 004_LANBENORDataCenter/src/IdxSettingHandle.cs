/*
 * Keeps a user's indicator parameter settings in two places: an in-memory list of
 * TIndexSettingParam rows and a table in the local data service reached through DataCenterContext.
 * The list is loaded from the table on first use and then serves every read. Writes change the
 * list first and then send matching insert, update or delete calls to the table. Rows are matched
 * on IndexLineType, KeyName and GroupType. CheckSetting and DeleteSetting(IndexInfo) queue their
 * work on ThreadPoolManager, CheckSetting reuses SaveSetting and DeleteSetting(list), and access
 * to the list goes through one shared lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.DataCenter.Service;

namespace LANBENOR.DataCenter
{
    public class IdxSettingHandle
    {
        /// <summary>
        /// Raised only by OnSettingChanged, with the group and indicator type. No save or delete
        /// method here raises it, so callers must call OnSettingChanged themselves after changing
        /// settings.
        /// </summary>
        public static EventHandler<IdxSettingEventArgs> SettingChanged;

        /// <summary>
        /// Cache of every stored row. It stays null until the first read through IndexSettings,
        /// GetSetting or GetSettingWithOutDefaultSettings, which fill it from QueryTable.
        /// CheckSetting reads this field directly, so it sees null before that first load.
        /// </summary>
        private static List<TIndexSettingParam> indexSettings;

        /// <summary>
        /// One lock for the whole cache. A C# lock can be taken again by the thread that holds it,
        /// so CheckSetting can call SaveSetting while it already holds the lock.
        /// </summary>
        private static readonly object settingsLock = new object();


        /// <summary>
        /// Packs both strings into an IdxSettingEventArgs and hands it to the BeginInvokeEx
        /// extension. With no subscribers, the null-conditional call does nothing.
        /// </summary>
        public static void OnSettingChanged(object send, string GroupType, string IndexType)
        {
            SettingChanged?.BeginInvokeEx(send,new IdxSettingEventArgs(GroupType, IndexType));
        }

        /// <summary>
        /// Upserts settings. Each entry of each group becomes a row built from the group's
        /// GroupType, the entry's KeyName and the GroupType argument. If no cached row has the same
        /// three key fields, the new row is added to the cache and queued for insert. Otherwise the
        /// cached row takes the new Color, IsEnable and KeyValue, and the row is queued for update.
        /// </summary>
        public static void SaveSetting(List<IndexSettingGroupModel> groupModels, string GroupType)
        {
            List<TIndexSettingParam> needUpdateSettings = new List<TIndexSettingParam>();
            List<TIndexSettingParam> needAddSettings = new List<TIndexSettingParam>();
            // The lock covers only the ForEach statement below. The table calls that follow run
            // after it is released.
            lock (settingsLock)
            groupModels?.ForEach(e =>
            {
                e.SettingList?.ForEach(s =>
                {
                    TIndexSettingParam setting = new TIndexSettingParam(e.GroupType, s.KeyName, GroupType)
                    {
                        Color = s.Color,
                        IsEnable = s.IsEnable,
                        KeyValue = s.KeyValue,
                    };

                    // A key that appears twice in one call is inserted the first time. The second
                    // time it finds that cached row, so it is treated as an update.
                    TIndexSettingParam current = IndexSettings.FirstOrDefault(se => se.IndexLineType == setting.IndexLineType &&
                    se.KeyName == setting.KeyName &&
                    se.GroupType == setting.GroupType);

                    if (current == null)
                    {
                        IndexSettings.Add(setting);
                        needAddSettings.Add(setting);
                    }
                    else
                    {
                        // Changes the cached object in place, so anyone reading IndexSettings sees
                        // the new values at once.
                        current.IsEnable = setting.IsEnable;
                        current.KeyValue = setting.KeyValue;
                        current.Color = setting.Color;
                        // UpdateTable gets the newly built row, not the cached one. Both hold the
                        // same values at this point.
                        needUpdateSettings.Add(setting);
                    }
                });
            });

            if (!needAddSettings.IsNull())
            {
                DataCenterContext.Get<IAppUserLocalDataService>().InsertTable(needAddSettings);
            }

            if (!needUpdateSettings.IsNull())
            {
                DataCenterContext.Get<IAppUserLocalDataService>().UpdateTable(needUpdateSettings);
            }

        }

        /// <summary>
        /// Deletes the given rows from the table only and leaves the cache as it is, so callers
        /// such as CheckSetting remove cached entries themselves. A null or empty list skips the
        /// table call.
        /// </summary>
        public static void DeleteSetting(List<TIndexSettingParam> settings)
        {
            if (!settings.IsNull() && settings?.Count > 0)
            {
                DataCenterContext.Get<IAppUserLocalDataService>().DeleteTable(settings);
            }
        }

        /// <summary>
        /// Brings an indicator's stored settings in line with its current parameter definitions,
        /// per period. For each period that has stored rows, values outside a parameter's bounds
        /// are clamped. Keys that indexInfo.Params no longer defines are removed from the cache and
        /// the table, and the rest are written back through SaveSetting. The work runs on a pool
        /// thread and finishes after this method returns. A null indicator or empty IndexName
        /// returns at once.
        /// </summary>
        public static void CheckSetting(IndexInfo indexInfo)
        {
            if (indexInfo == null || string.IsNullOrEmpty(indexInfo?.IndexName))
            {
                return;
            }

            List<E_K_LINE_TYPE> eK_LINE_TYPEs = new List<E_K_LINE_TYPE>();

            // K_CUSTOM expands to ten fixed periods, each handled as its own GroupType string via
            // period.ToString().
            if (indexInfo.IndexPeriod == E_K_LINE_TYPE.K_CUSTOM)
            {
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_1MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_5MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_15MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_30MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_60MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_DAY);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_WEEK);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_2MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_3MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_10MIN);
            }
            else
            {
                eK_LINE_TYPEs.Add(indexInfo.IndexPeriod);
            }
            // The closure captures indexInfo itself, so changes the caller makes to it before the
            // work item runs are seen here.
            ThreadPoolManager.QueueWorkItem(() =>
            {
                var setting = indexSettings; 

                // The lock covers the whole foreach, including the nested DeleteSetting and
                // SaveSetting calls.
                lock (settingsLock)
                foreach (var period in eK_LINE_TYPEs)
                {
                    // Takes the rows for this indicator whose GroupType is the period name. ToList
                    // makes a separate list, so removing items from it below leaves the cache
                    // untouched.
                    var currSetting = setting?.Where(s => s.IndexLineType == indexInfo.IndexName && s.GroupType == period.ToString())?.ToList();
                    if (currSetting!=null && currSetting.Any())
                    {

                        List<IndexSettingGroupModel> groupModels = new List<IndexSettingGroupModel>();

                        IndexSettingGroupModel groupModel =
                            new IndexSettingGroupModel(indexInfo.IndexName, period.ToString());


                        groupModels.Add(groupModel);

                        // deletes starts with every stored key name, and each name found in Params
                        // is taken out. What remains are keys the indicator no longer defines.
                        // Example: stored N, M, P with Params N, M leaves P.
                        var deletes = new List<string>();
                        currSetting?.ForEach(e => deletes.Add(e.KeyName));

                        indexInfo.Params?.ForEach(e =>
                        {
                            var param = currSetting?.FirstOrDefault(s => s.KeyName == e.Name);
                            if (param != null)
                            {
                                // Example: a stored 120 with MaxValue 100.0 becomes 100, and a
                                // stored 0 with MinValue 1.0 becomes 1. The bounds are cast to
                                // int, so any fraction is dropped.
                                int value = param.KeyValue;
                                if (e.MaxValue < value)
                                {
                                    param.KeyValue = (int)e.MaxValue;
                                }
                                else if (e.MinValue > value)
                                {
                                    param.KeyValue = (int)e.MinValue;
                                }
                            }
                            // List.Remove ignores a name that is not in the list, so parameters
                            // with no stored row pass without effect.
                            deletes.Remove(e.Name);
                        });

                        var needDelete = new List<TIndexSettingParam>();
                        deletes?.ForEach(e =>
                        {
                            // Removes the key from currSetting so it is not written back. The
                            // matching cached row is removed from the cache and queued for table
                            // deletion.
                            var del = currSetting?.FirstOrDefault(s => s.KeyName == e);
                            if (del != null)
                            {
                                currSetting?.Remove(del);
                            }
                            var sett = IndexSettings?.FirstOrDefault(s => s.KeyName == e &&
                              s.IndexLineType == indexInfo.IndexName && s.GroupType == period.ToString()
                            );
                            if (sett != null)
                            {
                                needDelete.Add(sett);
                                IndexSettings?.Remove(sett);
                            }
                        });

                        // Rebuilds the surviving rows, with any clamped values, as the setting
                        // list that SaveSetting expects.
                        var newSetting = new List<IndexSettingModel>();
                        currSetting?.ForEach(e =>
                        {
                            newSetting.Add(new IndexSettingModel()
                            {
                                KeyName = e.KeyName,
                                KeyValue = e.KeyValue,
                                Color = e.Color,
                                IsEnable = e.IsEnable
                            });
                        });

                        groupModel.SettingList = newSetting;

                        // Deletion runs before the save. When needDelete is empty, DeleteSetting
                        // makes no table call.
                        DeleteSetting(needDelete);

                        // Every remaining key goes through SaveSetting as an update.
                        // IndexSettingModel carries the stored Color and IsEnable along with
                        // KeyName and KeyValue, so they are kept.
                        SaveSetting(groupModels, period.ToString());
                    }
                }
            });

        }

        /// <summary>
        /// Deletes every stored row for the indicator in each affected period, on a pool thread.
        /// Matching cached entries in IndexSettings are removed as well.
        /// </summary>
        public static void DeleteSetting(IndexInfo indexInfo)
        {
            if (indexInfo == null || string.IsNullOrEmpty(indexInfo?.IndexName))
            {
                return;
            }


            List<E_K_LINE_TYPE> eK_LINE_TYPEs = new List<E_K_LINE_TYPE>();

            if (indexInfo.IndexPeriod == E_K_LINE_TYPE.K_CUSTOM)
            {
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_1MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_5MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_15MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_30MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_60MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_DAY);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_WEEK);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_2MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_3MIN);
                eK_LINE_TYPEs.Add(E_K_LINE_TYPE.K_10MIN);
            }
            else
            {
                // Parsing the period's own name gives back the same value, e.g. K_5MIN → "K_5MIN"
                // → K_5MIN.
                E_K_LINE_TYPE type = (E_K_LINE_TYPE)Enum.Parse(typeof(E_K_LINE_TYPE), indexInfo.IndexPeriod.ToString());
                eK_LINE_TYPEs.Add(type);

            }


            ThreadPoolManager.QueueWorkItem(() =>
            {
                // Uses the property, so the cache is loaded from the table first if it was still
                // null.
                var setting = IndexSettings;

                lock (settingsLock)
                foreach (var period in eK_LINE_TYPEs)
                {
                    // For K_CUSTOM this runs once for each of the ten periods. Each pass removes
                    // that GroupType's rows for the indicator from both the cache and the table.
                    setting.RemoveAll(s => s.IndexLineType == indexInfo.IndexName && s.GroupType == period.ToString());

                    DataCenterContext.Get<IAppUserLocalDataService>().DeleteTable<TIndexSettingParam>(s => s.IndexLineType == indexInfo.IndexName &&
                        s.GroupType == period.ToString()
                    );
                }
            });

        }



        /// <summary>
        /// Insert-only version of SaveSetting. Rows whose three key fields already exist in the
        /// cache are skipped, so their stored values stay as they were. The table insert runs after
        /// the lock, and only when something new was found.
        /// </summary>
        public static void AddSetting(List<IndexSettingGroupModel> groupModels, string groupType)
        {
            List<TIndexSettingParam> needAddSettings = new List<TIndexSettingParam>();
            lock (settingsLock)
            groupModels?.ForEach(e =>
            {
                e.SettingList?.ForEach(s =>
                {
                    TIndexSettingParam setting = new TIndexSettingParam(e.GroupType, s.KeyName, groupType)
                    {
                        Color = s.Color,
                        IsEnable = s.IsEnable,
                        KeyValue = s.KeyValue,
                    };

                    TIndexSettingParam current = IndexSettings.FirstOrDefault(se => se.IndexLineType == setting.IndexLineType &&
                    se.KeyName == setting.KeyName &&
                    se.GroupType == setting.GroupType);

                    if (current == null)
                    {
                        IndexSettings.Add(setting);
                        needAddSettings.Add(setting);
                    }

                });
            });


            if (needAddSettings.Count > 0)
            {
                DataCenterContext.Get<IAppUserLocalDataService>().InsertTable(needAddSettings);
            }

        }

        /// <summary>
        /// 获取设置
        /// </summary>
        /// <param name="groupType">交易习惯： 蝗虫型。。。</param>
        /// <param name="indexType">指标类型, 如MACD，MA...</param>
        /// <returns></returns>
        public static List<IndexSettingGroupModel> GetSetting(string groupType, string indexType, bool withOutDefault = false)
        {
            // Returns at most one group: the stored rows for groupType and indexType, or, if none
            // are stored and withOutDefault is false, defaults taken from
            // DefaultIndexConfigHandler. An empty list means nothing is stored and either defaults
            // were not wanted or no parameters were found.
            List<IndexSettingGroupModel> indexSettingGroup = new List<IndexSettingGroupModel>();

            IndexSettingGroupModel indexSettingGroupModel = new IndexSettingGroupModel(indexType, indexType);

            // Only the null check and the load are inside this lock.
            lock (settingsLock)
            if (indexSettings == null)
            {
                indexSettings = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TIndexSettingParam>();
            }

            // Where is deferred. The filter actually runs when Count and ToList enumerate it
            // inside the second lock.
            var settings = indexSettings?.Where(e => e.GroupType == groupType && e.IndexLineType == indexType);


            lock (settingsLock)
            try
            {
                if (settings != null && settings.Count() > 0)
                {
                    List<IndexSettingModel> settingModels = new List<IndexSettingModel>();

                    settings?.ToList().ForEach(e =>
                    {
                        IndexSettingModel currentSetting = new IndexSettingModel(e.KeyName, e.KeyValue,
                        e.Color, e.IsEnable);
                        settingModels.Add(currentSetting);
                    });

                    indexSettingGroupModel.SettingList = settingModels;

                    indexSettingGroup.Add(indexSettingGroupModel);
                }
                else if (!withOutDefault)
                {
                    // The default group carries DefaultValue, MinValue and MaxValue on each entry,
                    // which the stored-row path above does not set.
                    IndexSettingGroupModel first = new IndexSettingGroupModel();
                    first.GroupType = indexType;

                    // If no config exists for indexType, indexInfo is null and the empty list is
                    // returned.
                    var indexInfo = Singleton<DefaultIndexConfigHandler>.Instance.GetIndexInfo(indexType);

                    if (indexInfo?.Params != null)
                    {
                        indexInfo?.Params?.ForEach(s =>
                        {
                            // Only enabled parameters get a default entry. Their double bounds
                            // and default are cast to int, which drops any fraction.
                            if (s.IsEnable)
                            {
                                IndexSettingModel setMod = new IndexSettingModel()
                                {
                                    KeyName = s.Name,
                                    KeyValue = (int)s.DefaultValue,
                                    DefaultValue = (int)s.DefaultValue,
                                    MinValue = (int)s.MinValue,
                                    MaxValue = (int)s.MaxValue
                                };
                                first.SettingList.Add(setMod);
                            }
                        });

                        indexSettingGroup.Add(first);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, and the caller gets whatever was added
                // before it.
                LoggerHelper.Logger.Error(e);
            }




            return indexSettingGroup;
        }



        /// <summary>
        /// Works like GetSetting with withOutDefault set, except that groupType is the group
        /// model's second constructor argument. There is no try/catch, so exceptions reach the
        /// caller. It returns an empty list when nothing is stored.
        /// </summary>
        public static List<IndexSettingGroupModel> GetSettingWithOutDefaultSettings(string groupType, string indexType)
        {

            List<IndexSettingGroupModel> indexSettingGroup = new List<IndexSettingGroupModel>();

            IndexSettingGroupModel indexSettingGroupModel = new IndexSettingGroupModel(indexType, groupType);

            lock (settingsLock)
            if (indexSettings == null)
            {
                indexSettings = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TIndexSettingParam>();
            }

            var settings = indexSettings?.Where(e => e.GroupType == groupType && e.IndexLineType == indexType);



            // The deferred filter from above is enumerated under this second lock.
            lock (settingsLock)
            if (settings != null && settings.Any())
            {
                List<IndexSettingModel> settingModels = new List<IndexSettingModel>();

                settings?.ToList().ForEach(e =>
                {
                    IndexSettingModel currentSetting = new IndexSettingModel(e.KeyName, e.KeyValue,
                    e.Color, e.IsEnable);
                    settingModels.Add(currentSetting);
                });

                indexSettingGroupModel.SettingList = settingModels;

                indexSettingGroup.Add(indexSettingGroupModel);
            }


            return indexSettingGroup;
        }


        /// <summary>
        /// Loads the cache on first read. Every method here that changes settings works on this one
        /// shared list under settingsLock, including the pool-thread work.
        /// </summary>
        public static List<TIndexSettingParam> IndexSettings
        {
            // Every call returns the same list object, so callers that change it change the cache.
            // The lock covers only the load, not what callers later do with the list.
            get
            {
                lock (settingsLock)
                if (indexSettings == null)
                {
                    indexSettings = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TIndexSettingParam>();
                }

                return indexSettings;
            }
        }



    }
}
