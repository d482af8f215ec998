/*
 * Keeps the user's custom indicator layouts and stores them as JSON in a file under the user cache
 * directory. The layouts are a list of groups, each keyed by a type string (FuturesConfigType.Fx
 * or StockConfigType.Gg) and holding IndexLayoutInfo entries. The constructor works out the file
 * path and loads the file; when there are no groups, it seeds the Fx and Gg groups from
 * DefaultIndexLayoutConfigHandler and writes them back. The public mutators edit the shared
 * in-memory list in place and then rewrite the whole file; Save and Add also notify subscribers
 * registered through RegisterIndexLayoutUpdate. Readers get either a live entry (GetIndexInfo) or
 * cloned copies (GetIndexLayoutInfo).
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LANBENOR.DataCenter
{
    public class IndexLayoutHandler : Singleton<IndexLayoutHandler>
    {
        /// <summary>
        /// Holds the callbacks registered with RegisterIndexLayoutUpdate; Save and Add raise
        /// IndexLayoutEventArgs through it, while UpdateCustomIndex and CheckIndexExists write the
        /// file without notifying.
        /// </summary>
        private  WeakEventCache<IndexLayoutEventArgs> _indexLayoutUpdateEventArgsCache;
        /// <summary>
        /// Full path of the JSON file, set by InitDataFile; every load, save and delete uses it, so
        /// InitDataFile must run before any of them.
        /// </summary>
        private  string _customIndexLayoutFilepath;
        //  自选指标的数据结构
        private  IndexLayoutInfoList _customIndexLayoutInfoList;

        /// <summary>
        /// The cache is created and the path set before loading, because every later step reads
        /// _customIndexLayoutFilepath. A missing file and a null deserialization result both fall
        /// back to an empty IndexLayoutInfoList, so the list is non-null once the try block passes
        /// that point.
        /// </summary>
        public IndexLayoutHandler()
        {
            try
            {
                _indexLayoutUpdateEventArgsCache = new WeakEventCache<IndexLayoutEventArgs>();
                this.InitDataFile();   //  加载自选指标Config文件
                if (File.Exists(_customIndexLayoutFilepath))
                {
                    SetCustomIndexLayoutInfoList(this.LoadCustomIndexFile());
                    if (CustomIndexLayoutInfoList == null)
                    {
                        SetCustomIndexLayoutInfoList(new IndexLayoutInfoList());
                    }
                }
                else
                {
                    SetCustomIndexLayoutInfoList(new IndexLayoutInfoList());
                }

                //  没有分组则使用默认的值，针对没有默认的情况下
                if (CustomIndexLayoutInfoList.IndexLayoutGroups.IsNull())
                {
                    // Builds two groups, Fx first and then Gg, each taking the IndexLayoutInfos of
                    // the first default group with the same Type. It then saves right away, so
                    // later starts find the groups in the file.
                    CustomIndexLayoutInfoList.IndexLayoutGroups = new List<IndexLayoutGroup>();
                    var fxg = DefaultIndexLayoutConfigHandler.Instance.indexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e=>e.Type == FuturesConfigType.Fx);
                    var gg = DefaultIndexLayoutConfigHandler.Instance.indexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e=>e.Type == StockConfigType.Gg);
                    CustomIndexLayoutInfoList.IndexLayoutGroups.Add(new IndexLayoutGroup { Type = FuturesConfigType.Fx, IndexLayoutInfos = fxg.IndexLayoutInfos });
                    CustomIndexLayoutInfoList.IndexLayoutGroups.Add(new IndexLayoutGroup { Type = StockConfigType.Gg, IndexLayoutInfos = gg.IndexLayoutInfos });
                    SaveCustomIndexFile(CustomIndexLayoutInfoList);
                }
            }
            catch (Exception ex)
            {
                // Only a JSON parse failure is recovered: the unreadable file is deleted and the
                // list is rebuilt with the same seeding as above. Any other exception is just
                // logged, leaving _customIndexLayoutInfoList as it was when the error occurred.
                if (ex is JsonReaderException)
                {
                    if (File.Exists(_customIndexLayoutFilepath))
                    {
                        File.Delete(_customIndexLayoutFilepath);
                    }
                    SetCustomIndexLayoutInfoList(new IndexLayoutInfoList());
                    if (CustomIndexLayoutInfoList.IndexLayoutGroups.IsNull())
                    {
                        CustomIndexLayoutInfoList.IndexLayoutGroups = new List<IndexLayoutGroup>();
                        var fxg = DefaultIndexLayoutConfigHandler.Instance.indexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e=>e.Type == FuturesConfigType.Fx);
                        var gg = DefaultIndexLayoutConfigHandler.Instance.indexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e=>e.Type == StockConfigType.Gg);
                        CustomIndexLayoutInfoList.IndexLayoutGroups.Add(new IndexLayoutGroup { Type =FuturesConfigType.Fx, IndexLayoutInfos = fxg.IndexLayoutInfos });
                        CustomIndexLayoutInfoList.IndexLayoutGroups.Add(new IndexLayoutGroup { Type =StockConfigType.Gg, IndexLayoutInfos = gg.IndexLayoutInfos });
                        SaveCustomIndexFile(CustomIndexLayoutInfoList);
                    }
                }
                // Runs for every caught exception, including the recovered JSON case.
                LoggerHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 获取自选指标列表
        /// </summary>
        public IndexLayoutInfoList CustomIndexLayoutInfoList => _customIndexLayoutInfoList;

        /// <summary>
        /// The only writer of the backing field; outside the class the list is reachable only
        /// through the read-only CustomIndexLayoutInfoList property.
        /// </summary>
        private void SetCustomIndexLayoutInfoList(IndexLayoutInfoList value)
        {
            _customIndexLayoutInfoList = value;
        }

        /// <summary>
        /// K线页面发生切换。or 指标库指标刷新-->设置后刷新
        /// </summary>
        /// <param name="indexEventArgs"></param>
        public void UpdateCustomIndex(IndexEventArgs indexEventArgs)
        {
            // Nothing is saved when the event or its IndexInfo is null; every other path through
            // this method ends with a file write.
            if (indexEventArgs == null || indexEventArgs.IndexInfo == null)
            {
                return;
            }
            var indexInfo = indexEventArgs.IndexInfo;
            string type;
            // Chooses the group: a DataType equal to ConfigDataExtensions.Futures, compared as
            // ints, selects the Fx group; any other value selects Gg.
            if ((int)ConfigDataExtensions.Futures == (int)indexInfo?.DataType)
            {
                type = FuturesConfigType.Fx;
            }
            else
            {
                type = StockConfigType.Gg;
            }

            switch (indexEventArgs.ControlType)
            {
                case IndexControlType.LayoutChanged:
                    // Renames in place. With LastIndexInfo named "A" and IndexInfo named "B", the
                    // first entry named "A" in the chosen group becomes "B". If the two names are
                    // equal, or no entry is named "A", nothing changes.
                    var layoutChangedOldIndexName = indexEventArgs.LastIndexInfo?.IndexName;
                    var layoutChangedNewIndexName = indexEventArgs.IndexInfo?.IndexName;
                    if (layoutChangedOldIndexName != layoutChangedNewIndexName)
                    {
                        var indexLayoutGroup = this.CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => e.Type == type);
                        if (indexLayoutGroup !=null)
                        {
                            var indexLayoutInfo = indexLayoutGroup.IndexLayoutInfos?.FirstOrDefault(e => e.IndexName == layoutChangedOldIndexName);
                            if (indexLayoutInfo != null)
                            {
                                indexLayoutInfo.IndexName = layoutChangedNewIndexName;
                            }
                        }
                    }
                    break;
                case IndexControlType.Remove:
                    // Removes only the first entry whose name equals IndexInfo.IndexName; a
                    // missing group or name leaves the list unchanged.
                    var curIndexLayoutGroup = this.CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => e.Type == type);
                    if (curIndexLayoutGroup != null)
                    {
                        var indexLayoutInfo = curIndexLayoutGroup.IndexLayoutInfos?.FirstOrDefault(e => e.IndexName == indexEventArgs.IndexInfo?.IndexName);
                        if (indexLayoutInfo != null)
                        {
                            curIndexLayoutGroup.IndexLayoutInfos.Remove(indexLayoutInfo);
                        }
                    }
                    break;
                // Selected and LayoutIndexInitialized change nothing, but they still reach the
                // save below.
                case IndexControlType.Selected:
                    break;
                case IndexControlType.LayoutIndexInitialized:
                    break;
            }

            // Rewrites the file after every non-null event but raises no update notification,
            // unlike Save and Add.
            SaveCustomIndexFile(CustomIndexLayoutInfoList);
        }

        /// <summary>
        /// 保存用户自选指标 文件
        /// </summary>
        /// <param name="indexLayouts"></param>
        /// <param name="type"></param>
        public void Save(List<IndexLayoutInfo> indexLayouts, string type)
        {
            // Clears and refills the existing list object instead of assigning a new one. A null
            // indexLayouts leaves the group empty, and an unknown type changes nothing.
            var oldIndexLayoutGroup = this.CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => e.Type == type);

            if (oldIndexLayoutGroup != null)
            {
                oldIndexLayoutGroup.IndexLayoutInfos.Clear();
                indexLayouts?.ForEach(item =>
                {
                    oldIndexLayoutGroup.IndexLayoutInfos.Add(item);
                });
            }

            // The file is written and subscribers are notified even when no group matched type.
            SaveCustomIndexFile(CustomIndexLayoutInfoList);
            _indexLayoutUpdateEventArgsCache?.BeginInvoke(new IndexLayoutEventArgs());
        }

        /// <summary>
        /// 查找完指标之后添加（不存在于自选）
        /// </summary>
        /// <param name="indexLayouts"></param>
        public void Add(List<IndexLayoutInfo> indexLayouts, string type)
        {
            // Appends without checking for names already in the group, so repeated entries stay in
            // the list. An unknown type adds nothing but still saves and notifies.
            var oldIndexLayoutGroup = this.CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => e.Type == type);
            if (oldIndexLayoutGroup != null)
            {
                indexLayouts?.ForEach(item =>
                {
                    oldIndexLayoutGroup.IndexLayoutInfos.Add(item);
                });
            }
            SaveCustomIndexFile(CustomIndexLayoutInfoList);
            _indexLayoutUpdateEventArgsCache?.BeginInvoke(new IndexLayoutEventArgs());
        }

        /// <summary>
        /// Returns the stored entry itself, so changes made to it alter the shared list and reach
        /// the file at the next save; returns null when the type or name is not found.
        /// </summary>
        public IndexLayoutInfo GetIndexInfo(string indexName, string type)
        {
            return CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => e.Type == type)?.IndexLayoutInfos?.FirstOrDefault(e => e.IndexName == indexName);
        }

        /// <summary>
        /// 获取自选指标  gg\fx
        /// 深拷贝，避免影响App全局运行
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<IndexLayoutInfo> GetIndexLayoutInfo(string type)
        {
            // Builds a new list of e.Clone() results; an unknown type or a null entry list yields
            // an empty list, never null.
            var indexLayoutInfos = new List<IndexLayoutInfo>();
            CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => e.Type == type)?.IndexLayoutInfos?.ForEach(e =>
            {
                indexLayoutInfos.Add(e.Clone());
            });
            return indexLayoutInfos;
        }

        /// <summary>
        /// 注册自选指标变化
        /// </summary>
        /// <param name="indexEventArgs"></param>
        /// <param name="targetObj"></param>
        public void RegisterIndexLayoutUpdate(Action<IndexLayoutEventArgs> indexEventArgs, object targetObj)
        {
            // Forwards the callback and targetObj to the weak event cache;
            // UnregisterIndexLayoutUpdate passes the same two arguments to UnRegister.
            _indexLayoutUpdateEventArgsCache.Register(indexEventArgs, targetObj);
        }

        /// <summary>
        /// 注销自选指标变化
        /// </summary>
        /// <param name="indexEventArgs"></param>
        /// <param name="targetObj"></param>
        public void UnregisterIndexLayoutUpdate(Action<IndexLayoutEventArgs> indexEventArgs, object targetObj)
        {
            _indexLayoutUpdateEventArgsCache.UnRegister(indexEventArgs, targetObj);
        }

        /// <summary>
        /// 自选指标判断是否是自选
        /// 不存在则自动新建。
        /// </summary>
        /// <param name="indexName"></param>
        public void CheckIndexExists(string indexName, string type)
        {
            // Compares with string.Equals and null-conditional access, so null groups or null
            // entries in the lists are passed over instead of throwing.
            var indexLayoutInfo = CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => string.Equals(e?.Type, type))?.IndexLayoutInfos?.FirstOrDefault(e => string.Equals(e?.IndexName, indexName));
            if (indexLayoutInfo == null)
            {
                // A new entry carries only IndexName. The file is written only when no entry was
                // found; if no group has this type, the add is skipped but the save still runs.
                CustomIndexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(e => string.Equals(e?.Type, type))?.IndexLayoutInfos?.Add(new IndexLayoutInfo { IndexName = indexName });
                SaveCustomIndexFile(CustomIndexLayoutInfoList);
            }
        }

        /// <summary>
        /// Builds the path from the encrypted form of the configured file name plus its extension,
        /// inside the custom layout directory under the user cache path. The directory is created
        /// first so later writes do not fail on a missing folder.
        /// </summary>
        private void InitDataFile()
        {
            //-- 储存文件目录
            var indexLayoutConfigFileName = FileHelper.GetEncryptString(FileNames.CustomIndexLayoutsFilename) + FileNames.CustomIndexLayoutConfigExtension;
            var jsonDirecotry = Path.Combine(SQLiteManager.GlobalUserCachePath, SQLiteManager.GlobalUserCacheCustomLayoutDirname);
            if (!Directory.Exists(jsonDirecotry))
            {
                Directory.CreateDirectory(jsonDirecotry);
            }
            _customIndexLayoutFilepath = Path.Combine(jsonDirecotry, indexLayoutConfigFileName);
        }

        /// <summary>
        /// 读取自选指标 文件，转化为对象
        /// </summary>
        private IndexLayoutInfoList LoadCustomIndexFile()
        {
            // Returns null when the file is absent. Malformed JSON can make DeserializeObject
            // throw JsonReaderException, which the constructor handles by deleting the file.
            if (File.Exists(_customIndexLayoutFilepath))
            {
                return JsonConvert.DeserializeObject<IndexLayoutInfoList>(FileHelper.ReadInfo(_customIndexLayoutFilepath, true));
            }
            return null;
        }

        /// <summary>
        /// 保存自选指标 文件
        /// </summary>
        /// <param name="indexLayoutConfigs"></param>
        private void SaveCustomIndexFile(IndexLayoutInfoList indexLayoutConfigs)
        {
            // Serializes the whole list each time, so every save replaces the file with the
            // complete current state rather than appending a change.
            FileHelper.WriteInfo(JsonConvert.SerializeObject(indexLayoutConfigs), _customIndexLayoutFilepath, true);
        }
    }
}
