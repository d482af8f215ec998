/*
 * Keeps the user's custom index definitions in a JSON file under the user cache Layout folder and
 * mirrors them in a list and a dictionary keyed by IndexName. The constructor resolves the file
 * path, loads the file if it exists and registers each entry with its parameter values reset to
 * defaults. UpdateCustomIndex replaces or adds an entry in both collections and rewrites the whole
 * file, keeping the list, the dictionary and the saved file in step. GetIndexInfo hands out the
 * result of Clone, with parameter values reset, for a matching entry.
 */
namespace LANBENOR.DataCenter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Model;

    using Newtonsoft.Json;

    using LANBENOR.Core;
    using LANBENOR.Utility;

    /// <summary>
    /// 自定义指标Handler
    /// </summary>
    public class DefaultCustomIndexConfigHandler : Singleton<DefaultCustomIndexConfigHandler> {
        private string m_localPath;

        private IndexInfoList defaultCustomIndexInfoList;

        //所有的指标（默认+自定义）
        private Dictionary<string,IndexInfo> defaultCustomIndexInfoDic = new Dictionary<string,IndexInfo>();

        #region Public Methods

        public DefaultCustomIndexConfigHandler() {
            
            try {
                // InitFile must run first, because it sets m_localPath, which File.Exists, Load
                // and Save all read.
                this.InitFile();
                if (File.Exists(this.m_localPath)) {
                    this.DefaultCustomIndexInfoList = this.Load();
                    this.DefaultCustomIndexInfoList?.IndexInfos?.ForEach(this.RecurveCustomIndex);
                } else {
                    this.DefaultCustomIndexInfoList = new IndexInfoList { IndexInfos = new List<IndexInfo>() };
                }
            }
            catch (Exception e) {
                // Only a JSON parse failure deletes the unreadable file and starts with an empty
                // list; any other error, such as a duplicate IndexName making Dictionary.Add
                // throw, is only logged.
                if (e is JsonReaderException) {
                    //读取文件失败，重置
                    if (File.Exists(this.m_localPath)) {
                        File.Delete(this.m_localPath);
                    }
                    this.DefaultCustomIndexInfoList = new IndexInfoList { IndexInfos = new List<IndexInfo>() };
                }
                LoggerHelper.Logger.Error(e);
            }
        }

        public IndexInfoList DefaultCustomIndexInfoList {
            get { return this.defaultCustomIndexInfoList; }
            private set { this.defaultCustomIndexInfoList = value; }
        }

        public Dictionary<string, IndexInfo> DefaultCustomIndexInfoDic {
            get { return this.defaultCustomIndexInfoDic; }
            private set { this.defaultCustomIndexInfoDic = value; }
        }

        public void UpdateCustomIndex(IndexEventArgs indexEventArgs) {
            if (indexEventArgs == null || indexEventArgs.IndexInfo == null) {
                return;
            }

            var customIndex = indexEventArgs.IndexInfo;
            var state = indexEventArgs.ControlType;
            var index = this.defaultCustomIndexInfoList.IndexInfos.FirstOrDefault(x => x.IndexName == customIndex.IndexName);
            // 对于拷贝再编辑的指标 基点和原点指标名称一致 所以是替换操作，先删除 再添加
            if (index != null) {
                this.DefaultCustomIndexInfoDic.Remove(index.IndexName);
                this.DefaultCustomIndexInfoList.IndexInfos.Remove(index);
            }
            // Removing first means this Add does not throw for a name already present; the new
            // entry goes to the end of the list, and Save then writes the entire list.
            this.DefaultCustomIndexInfoDic.Add(customIndex.IndexName, customIndex);
            this.DefaultCustomIndexInfoList.IndexInfos.Add(customIndex);
            this.Save(this.DefaultCustomIndexInfoList);
        }

        public void UpdateCustomGroupType(IndexControlType controlType,CustomIndexGroup customGroup) {

        }

        /// <summary>
        /// 获取指标
        /// </summary>
        /// <param name="indexName"></param>
        /// <returns></returns>
        public IndexInfo GetIndexInfo(string indexName) {
            var customIndexInfo = new IndexInfo();
            var customInfoList = this.DefaultCustomIndexInfoList;
            // A name that is not found yields a fresh empty IndexInfo, never null, so callers need
            // no null check.
            var findIndex = customInfoList?.IndexInfos?.FirstOrDefault(x => x.IndexName == indexName);
            if (findIndex != null) {
                //深度拷贝
                customIndexInfo = findIndex.Clone();
                customIndexInfo?.Params?.ForEach(item => { item.Value = item.DefaultValue; });
            }
            return customIndexInfo;
        }

        #endregion

        #region Private Methods

        private void InitFile() {
            // The file name is the GetEncryptString result for a fixed name with .json appended,
            // and the Layout folder is created if it does not exist yet.
            var fileName = FileHelper.GetEncryptString("DefaultCustomIndexConfig.json") + ".json";
            var dicPath = Path.Combine(SQLiteManager.GlobalUserCachePath, "Layout");
            if (!Directory.Exists(dicPath)) {
                Directory.CreateDirectory(dicPath);
            }
            this.m_localPath = Path.Combine(dicPath, fileName);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <returns></returns>
        private IndexInfoList Load() {
            if (File.Exists(this.m_localPath)) {
                var readinfo = FileHelper.ReadInfo(this.m_localPath);
                return JsonConvert.DeserializeObject<IndexInfoList>(readinfo);
            }
            // Null is returned when the file is absent; the constructor checks for the file itself
            // before calling this.
            return null;
        }

        /// <summary>
        /// 保存至本地
        /// </summary>
        private void Save(IndexInfoList indexInfoList) {
            var writeinfo = JsonConvert.SerializeObject(indexInfoList);
            FileHelper.WriteInfo(writeinfo, this.m_localPath);
        }

        #endregion

        /// <summary>
        /// 填充
        /// </summary>
        /// <param name="indexInfo"></param>
        private void RecurveCustomIndex(IndexInfo indexInfo) {
            // Value is reset to DefaultValue on every loaded parameter, so values saved in the
            // file do not carry over into the loaded entries.
            indexInfo?.Params?.ForEach(item => { item.Value = item.DefaultValue; });
            this.DefaultCustomIndexInfoDic.Add(indexInfo.IndexName, indexInfo);
        }
    }
}
