/*
 * Keeps the user's custom indicators in memory and in one JSON file under the user cache folder.
 * The constructor finds the path, loads the file into CustomIndexInfoList and indexes each entry
 * by IndexName in CustomIndexInfoDic. It then seeds three default groups when none were loaded.
 * UpdateCustomIndex changes the list and the dictionary together and rewrites the whole file after
 * each handled call. GetIndexInfo returns the result of Clone rather than the stored entry.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;
using Amib.Threading;
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 自定义指标存储缓存配置
    /// </summary>
    public class CustomIndexConfigHandler : Singleton<CustomIndexConfigHandler>
    {
        /// <summary>
        /// Set by GetCustomIndexPath, which must run first, because every read, write and delete
        /// uses this path.
        /// </summary>
        private string CustomIndexConfigPath;

        public CustomIndexConfigHandler()
        {
            try
            {
                // Also creates the folder, so it exists before any later write.
                GetCustomIndexPath();
                if (File.Exists(CustomIndexConfigPath))
                {
                    CustomIndexInfoList = DeserializeCustomIndexInfoList() ?? new IndexInfoList() { IndexInfos = new List<IndexInfo>() };
                    // The file can deserialize to null, and then nothing is added;
                    // CustomIndexInfoList then holds an empty list.
                    CustomIndexInfoList?.IndexInfos?.ForEach(AddToDic);
                }
                else
                {
                    CustomIndexInfoList = new IndexInfoList() { IndexInfos = new List<IndexInfo>() };
                }
                // Groups are seeded only when IsNull holds for CustomTypes, so groups stored in
                // the file are kept. The three defaults get Value 0, 1 and 2.
                if (CustomIndexInfoList.CustomTypes.IsNull())
                {
                    CustomIndexInfoList.CustomTypes = new List<CustomIndexGroup>();
                    CustomIndexInfoList.CustomTypes.Add(new CustomIndexGroup() { Name = "副图指标", Value = 0, ParentType = IndicatorType.CustomIndex });
                    CustomIndexInfoList.CustomTypes.Add(new CustomIndexGroup() { Name = "主图指标", Value = 1, ParentType = IndicatorType.CustomIndex });
                    CustomIndexInfoList.CustomTypes.Add(new CustomIndexGroup() { Name = "条件选股", Value = 2, ParentType = IndicatorType.AdvancedSearchIndex });
                }
            }
            catch (Exception e)
            {
                // Only a JSON read failure deletes the file and starts over with an empty list and
                // the default groups. Any other exception, such as a duplicate IndexName in
                // AddToDic, is only logged, and the file is kept.
                if (e is JsonReaderException)
                {
                    if (File.Exists(CustomIndexConfigPath))
                    { File.Delete(CustomIndexConfigPath); }

                    CustomIndexInfoList = new IndexInfoList() { IndexInfos = new List<IndexInfo>() };
                    if (CustomIndexInfoList.CustomTypes.IsNull())
                    {
                        CustomIndexInfoList.CustomTypes = new List<CustomIndexGroup>();
                        CustomIndexInfoList.CustomTypes.Add(new CustomIndexGroup() { Name = "副图指标", Value = 0, ParentType = IndicatorType.CustomIndex });
                        CustomIndexInfoList.CustomTypes.Add(new CustomIndexGroup() { Name = "主图指标", Value = 1, ParentType = IndicatorType.CustomIndex });
                        CustomIndexInfoList.CustomTypes.Add(new CustomIndexGroup() { Name = "条件选股", Value = 2, ParentType = IndicatorType.AdvancedSearchIndex });
                    }
                }
                LoggerHelper.Logger.Error(e);
            }

        }

        #region CustomIndexInfoModel

        /// <summary>
        /// The constructor replaces this object; later changes mutate the replacement in place.
        /// </summary>
        private IndexInfoList _customIndexInfoList = new IndexInfoList();
        public IndexInfoList CustomIndexInfoList
        {
            get { return _customIndexInfoList; }
            private set { _customIndexInfoList = value; }
        }

        /// <summary>
        /// Keyed by IndexName, so two entries with one name cannot both be held. UpdateCustomIndex
        /// keeps it in step with CustomIndexInfoList.IndexInfos.
        /// </summary>
        private Dictionary<string, IndexInfo> _customIndexInfoDic = new Dictionary<string, IndexInfo>();
        public Dictionary<string, IndexInfo> CustomIndexInfoDic
        {
            get { return _customIndexInfoDic; }
            private set { _customIndexInfoDic = value; }
        }

        public void UpdateCustomIndex(IndexEventArgs indexEventArgs)
        {
            // A null argument or IndexInfo returns before the save, so the file is untouched.
            if (indexEventArgs == null || indexEventArgs.IndexInfo == null) { return; }
            var indexInfo = indexEventArgs.IndexInfo;
            switch (indexEventArgs.ControlType)
            {
                case IndexControlType.Add:
                    // Dictionary.Add runs first and throws on a name already present, so the list
                    // is not changed and the save below is not reached.
                    CustomIndexInfoDic.Add(indexInfo.IndexName, indexInfo); CustomIndexInfoList.IndexInfos.Add(indexInfo);
                    break;
                case IndexControlType.Edit:
                    // The old entry is found with IndexInfo.Equals, while Delete matches on UniqueId.
                    // The dictionary entry is removed by the old name, so a rename does not leave
                    // a stale key.
                    var editOld = CustomIndexInfoList.IndexInfos.FirstOrDefault(x => x.Equals(indexInfo));
                    if (editOld != null) { CustomIndexInfoDic.Remove(editOld.IndexName); CustomIndexInfoList.IndexInfos.Remove(editOld); }
                    CustomIndexInfoDic.Add(indexInfo.IndexName, indexInfo); CustomIndexInfoList.IndexInfos.Add(indexInfo);
                    break;
                case IndexControlType.Delete:
                    // Delete matches by UniqueId and removes the dictionary entry under the stored
                    // name, which may differ from the name in the request.
                    var deleteOld = CustomIndexInfoList.IndexInfos.FirstOrDefault(x => x.UniqueId == indexInfo.UniqueId);
                    if (deleteOld != null) { CustomIndexInfoDic.Remove(deleteOld.IndexName); CustomIndexInfoList.IndexInfos.Remove(deleteOld); }
                    break;
                case IndexControlType.None:
                    break;
            }

            // Every handled call, None included, rewrites the whole file with the current list.
            SerializeCustomIndexInfoList(CustomIndexInfoList);
        }

        public void UpdateCustomGroupType(IndexControlType controlType, CustomIndexGroup customGroup)
        {
        }

        public IndexInfo GetIndexInfo(string indexName)
        {
            var info = new IndexInfo();
            // Searches the list, not the dictionary. A name that is not found yields a new empty
            // IndexInfo instead of null.
            var result = CustomIndexInfoList?.IndexInfos?.FirstOrDefault(x => x.IndexName == indexName);
            if (result != null)
            {
                // The filling below goes to the object Clone returns: missing ParamRet lists
                // become empty lists, so callers can add to them without a null check.
                info = result.Clone();
                info?.Params?.ForEach(item =>
                {
                    if (item.ParamRet == null)
                    {
                        item.ParamRet = new List<NumberUpDownWithName>();
                    }
                });
            }
            return info;
        }

        #endregion

        #region CustomIndexInfoManager

        private void GetCustomIndexPath()
        {
            var name = FileHelper.GetEncryptString(S.GetString(@"2F7zWJC7WI+8B9a\uwSL\Q=="))+ S.GetString(@"ttSOZuVb0PpLiBMn1HtsjLuBg\8cp03gji");
            var folder = Path.Combine(SQLiteManager.GlobalUserCachePath, S.GetString(@"M3jIQL1D++YaaqYrH1hWsQ=="));
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            CustomIndexConfigPath = Path.Combine(folder, name);
        }

        private IndexInfoList DeserializeCustomIndexInfoList()
        {
            if (File.Exists(CustomIndexConfigPath))
            {
                // Reads with the same true flag that SerializeCustomIndexInfoList passes to
                // WriteInfo. A file holding a JSON null gives null here.
                return JsonConvert.DeserializeObject<IndexInfoList>(FileHelper.ReadInfo(CustomIndexConfigPath, true));
            }
            return null;
        }

        private void SerializeCustomIndexInfoList(IndexInfoList customIndexInfoList)
        {
            FileHelper.WriteInfo(JsonConvert.SerializeObject(customIndexInfoList), CustomIndexConfigPath, true);
        }

        private void AddToDic(IndexInfo item)
        {
            // Each loaded entry gets empty ParamRet lists where they are missing before it is
            // indexed by IndexName.
            item?.Params?.ForEach(param =>
            {
                if (param.ParamRet == null)
                {
                    param.ParamRet = new List<NumberUpDownWithName>();
                }
            });
            CustomIndexInfoDic.Add(item.IndexName, item);
        }

        #endregion
    }
}
