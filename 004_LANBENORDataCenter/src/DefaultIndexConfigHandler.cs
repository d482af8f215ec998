/*
 * Loads the built-in index definitions from the embedded indexConfig.xml and the current tenant's
 * product authorities from productWeightConfig.xml when the singleton is built. Index entries are
 * kept in a list and a name-keyed dictionary, each with parameters reset to defaults and a
 * snapshot stored in DefaultIndexInfo. The two loads sit in separate try blocks, so a failure in
 * one is logged and does not stop the other. GetIndexInfo returns a clone of a list entry, with
 * parameters reset again, or an empty IndexInfo.
 */
namespace LANBENOR.DataCenter {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    using LANBENOR.Core;
    using LANBENOR.Model;

    using LANBENOR.Utility;

    /// <summary>
    /// 启动时加载默认 指标 配置
    /// </summary>
    public class DefaultIndexConfigHandler : Singleton<DefaultIndexConfigHandler> {
        /// <summary>
        /// indexInfoList
        /// </summary>
        private IndexInfoList m_indexInfoList;

        /// <summary>
        /// 所有的指标（默认+自定义）
        /// </summary>
        private Dictionary<string, IndexInfo> indexInfoDic = new Dictionary<string, IndexInfo>();

        private readonly ConcurrentDictionary<string, ProductAuthority> currentAuthority = new ConcurrentDictionary<string, ProductAuthority>();

        public DefaultIndexConfigHandler() {
            
            try {
                Stream configStream = this.GetDefaultIndexConfig();
                if (configStream != null && configStream.CanRead) {
                    this.indexInfoList = XmlSerializer<IndexInfoList>.Read(configStream);
                    // Entries named financial_indicator, in any letter case, are dropped before
                    // registration, so they end up in neither the list nor the dictionary.
                    this.indexInfoList.IndexInfos?.RemoveAll(x => x.IndexName.Equals("financial_indicator", StringComparison.OrdinalIgnoreCase));
                    this.indexInfoList?.IndexInfos?.ForEach(this.RecurveFillIndex);
                }
            }
            catch (Exception e) {
                LoggerHelper.Logger.Error(e);
            }
            try {
                // Only a TenantId of exactly "1" selects its own weights; every other value,
                // including null, uses the "default" entry.
                var tenantId = "1".Equals(CoreConfig.TenantId) ? CoreConfig.TenantId : "default";

                using (var productAuthorityConfig = AssemblyExtension.GetResourceStream(Assembly.GetExecutingAssembly(), "productWeightConfig.xml"))
                {
                    var pw = XmlSerializer<ProductWeights>.Read(productAuthorityConfig);
                    if (pw != null) {
                        var authority = pw.ProductWeightList.FirstOrDefault(a => a.Id == tenantId);
                        // ForAll writes from several threads, which the ConcurrentDictionary
                        // tolerates; if two authorities share an EnumVal, whichever write lands
                        // last is kept.
                        authority?.ProductAuthorityList.AsParallel().ForAll(this.SetCurrentAuthority);
                    }
                }
                
            }
            catch (Exception e) {
                LoggerHelper.Logger.Error(e);
            }
        }

        public IndexInfoList indexInfoList {
            get { return this.m_indexInfoList; }
            private set { this.m_indexInfoList = value; }
        }

        public Dictionary<string, IndexInfo> IndexInfoDic {
            get { return this.indexInfoDic; }
            private set { this.indexInfoDic = value; }
        }

        public ConcurrentDictionary<string, ProductAuthority> CurrentAuthority => this.currentAuthority;

        /// <summary>
        /// 获取指标
        /// </summary>
        /// <param name="indexName"></param>
        /// <returns></returns>
        public IndexInfo GetIndexInfo(string indexName) {
            // A missing name returns a new IndexInfo, not null.
            IndexInfo indexInfo = new IndexInfo();
            IndexInfo searchInfo = this.indexInfoList?.IndexInfos?.FirstOrDefault(x => x.IndexName == indexName);
            if (searchInfo != null) {
                //深度拷贝
                indexInfo = searchInfo.Clone();
                indexInfo?.Params?.ForEach(item => { item.Value = item.DefaultValue; });
            }
            return indexInfo;
        }
        
        /// <summary>
        /// 获取默认指标配置
        /// </summary>
        /// <returns></returns>
        private Stream GetDefaultIndexConfig() {
            return AssemblyExtension.GetResourceStream(Assembly.GetExecutingAssembly(), "indexConfig.xml");
        }
        
        /// <summary>
        /// 填充
        /// </summary>
        /// <param name="indexInfo"></param>
        private void RecurveFillIndex(IndexInfo indexInfo) {
            indexInfo?.Params?.ForEach(item => { item.Value = item.DefaultValue; });
            // The snapshot is taken after Value is reset but before the macd_tour text is
            // replaced, so DefaultIndexInfo keeps the placeholder names.
            indexInfo.DefaultIndexInfo = indexInfo.Clone();
            if (indexInfo.IndexName == "macd_tour") {
                // today_candidate_count is replaced before day_candidate_count because the shorter
                // name is a substring of the longer one; in the other order, today_candidate_count
                // would turn into "to" followed by the day value.
                indexInfo.Content = indexInfo.Content.Replace("today_candidate_count", string.Concat(CoreContext.BullBearFormulaValue["today_candidate_count"]))
                    .Replace("day_candidate_count", string.Concat(CoreContext.BullBearFormulaValue["day_candidate_count"])).Replace("now_candidate_count", string.Concat(CoreContext.BullBearFormulaValue["now_candidate_count"]));
            }
            this.IndexInfoDic.Add(indexInfo.IndexName, indexInfo);
        }


        /// <summary>
        /// Indexer assignment adds or overwrites, so a repeated EnumVal never throws here.
        /// </summary>
        private void SetCurrentAuthority(ProductAuthority pa)
        {
            this.CurrentAuthority[pa.EnumVal] = pa;
        }

    }
}
