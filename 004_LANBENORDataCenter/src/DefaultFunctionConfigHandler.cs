/*
 * Loads the formula definitions from the embedded functionConfig.xml once, at construction, into a
 * list and a dictionary keyed by IndexName. Any error while reading is logged and leaves the list
 * unset, so lookups then fall back to empty results. GetIndexInfo returns a clone of the matching
 * list entry, or a new empty FunctionInfo when nothing matches.
 */
namespace LANBENOR.DataCenter {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    using LANBENOR.Core;
    using LANBENOR.Model;
    using LANBENOR.Utility;

    /// <summary>
    /// 公式管理器
    /// </summary>
    public class DefaultFunctionConfigHandler : Singleton<DefaultFunctionConfigHandler> {
        /// <summary>
        /// functionInfoList
        /// </summary>
        private FunctionInfoList functionInfoList;

        /// <summary>
        /// 所有的公式
        /// </summary>
        private Dictionary<string, FunctionInfo> functionInfoDic = new Dictionary<string, FunctionInfo>();

        public DefaultFunctionConfigHandler() {
            try {
                Stream configStream = this.GetDefaultFunctionConfig();
                // A missing or unreadable resource stream skips loading without raising an error.
                if (configStream != null && configStream.CanRead) {
                    this.FunctionInfoList = XmlSerializer<FunctionInfoList>.Read(configStream);
                    this.FunctionInfoList?.FunctionInfos?.ForEach(this.RecurveFillIndex);
                }
            }
            catch (Exception e) {
                LoggerHelper.Logger.Error(e);
            }
        }

        public FunctionInfoList FunctionInfoList {
            get { return this.functionInfoList; }
            private set { this.functionInfoList = value; }
        }

        public Dictionary<string, FunctionInfo> FunctionInfoDic {
            get { return this.functionInfoDic; }
            private set { this.functionInfoDic = value; }
        }
        
        /// <summary>
        /// 获取指标
        /// </summary>
        /// <param name="indexName"></param>
        /// <returns></returns>
        public FunctionInfo GetIndexInfo(string indexName) {
            FunctionInfo functionInfo = new FunctionInfo();
            // Unlike the index handlers, this lookup resets no parameter values.
            FunctionInfo searchInfo = this.FunctionInfoList?.FunctionInfos?.FirstOrDefault(x => x.IndexName == indexName);
            if (searchInfo != null) {
                //深度拷贝
                functionInfo = searchInfo.Clone();
            }
            return functionInfo;
        }
        
        private Stream GetDefaultFunctionConfig() {
            return Assembly.GetExecutingAssembly().GetResourceStream("functionConfig.xml");
        }
        
        /// <summary>
        /// 填充
        /// </summary>
        /// <param name="indexInfo"></param>
        private void RecurveFillIndex(FunctionInfo indexInfo) {
            // Dictionary.Add throws on a repeated IndexName; the constructor's catch logs it and
            // later entries stay out of the dictionary, while the list still holds them all.
            this.FunctionInfoDic.Add(indexInfo.IndexName, indexInfo);
        }
    }
}
