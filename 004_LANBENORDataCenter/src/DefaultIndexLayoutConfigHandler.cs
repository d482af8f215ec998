/*
 * Serves indicator layout groups read once from the embedded indexLayoutConfig.xml, plus a fixed
 * static table of multi-period indicators for K-line views. The table has two keys: K_TICK for the
 * type string "Kline" and K_DAY for any other string. GetMultiPeriodIndexLayoutInfo returns that
 * table's names and CheckIndexExists tests membership in it, while GetIndexLayoutInfo works only
 * on the XML groups.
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
    /// 自定义指标组合Handler
    /// </summary>
    public class DefaultIndexLayoutConfigHandler : Singleton<DefaultIndexLayoutConfigHandler> {
        private IndexLayoutInfoList m_indexLayoutInfoList;
        /// <summary>
        /// Filled once by the static constructor and only read afterwards; callers get copies
        /// through ToList, so the arrays themselves are never handed out.
        /// </summary>
        private static Dictionary<E_K_LINE_TYPE,string[]> MULTIPERIODINDEXLAYOUTINFO;
        static DefaultIndexLayoutConfigHandler()
        {
            //k线里面的多周期指标
            MULTIPERIODINDEXLAYOUTINFO = new Dictionary<E_K_LINE_TYPE, string[]>
            {
                {
                    E_K_LINE_TYPE.K_TICK,
                    new[]
                    {
                        K_LINE_CONTROL.BasicIndex.Volume,
                        K_LINE_CONTROL.BasicIndex.BBI,
                        K_LINE_CONTROL.BasicIndex.Boll,
                        K_LINE_CONTROL.BasicIndex.SKDJ
                    }
                },
                {
                    E_K_LINE_TYPE.K_DAY,
                    new[]
                    {
                        K_LINE_CONTROL.BasicIndex.Volume,
                        K_LINE_CONTROL.BasicIndex.Wsm,
                        K_LINE_CONTROL.BasicIndex.Ma,
                        K_LINE_CONTROL.BasicIndex.Boll,
                        K_LINE_CONTROL.BasicIndex.Vol,
                        K_LINE_CONTROL.BasicIndex.MaVol,
                        K_LINE_CONTROL.BasicIndex.Brick,
                        K_LINE_CONTROL.BasicIndex.Obv,
                        K_LINE_CONTROL.BasicIndex.WVad,
                        K_LINE_CONTROL.BasicIndex.Mtm,
                        K_LINE_CONTROL.BasicIndex.Rsi,
                        K_LINE_CONTROL.BasicIndex.Roc,
                        K_LINE_CONTROL.BasicIndex.Bias,
                        K_LINE_CONTROL.BasicIndex.Wr,
                        K_LINE_CONTROL.BasicIndex.Dmi,
                        K_LINE_CONTROL.BasicIndex.Dmi,
                        K_LINE_CONTROL.BasicIndex.Skdj,
                        K_LINE_CONTROL.BasicIndex.Macd,
                        K_LINE_CONTROL.BasicIndex.Xue
                    }
                }
            };
        }

        public DefaultIndexLayoutConfigHandler() {
            
            try {
                Stream configStream = this.GetDefaultIndexLayoutConfig();
                if (configStream != null && configStream.CanRead) {
                    // If reading fails, the error is logged and the list stays null, and
                    // GetIndexLayoutInfo then returns empty lists.
                    this.indexLayoutInfoList = XmlSerializer<IndexLayoutInfoList>.Read(configStream);
                }
            }
            catch (Exception e) {
                LoggerHelper.Logger.Error(e);
            }
        }

        public IndexLayoutInfoList indexLayoutInfoList {
            get { return this.m_indexLayoutInfoList; }
            private set { this.m_indexLayoutInfoList = value; }
        }

        public List<IndexLayoutInfo> GetIndexLayoutInfo(string type) {
            var indexLayoutInfosList = new List<IndexLayoutInfo>();
            // Type is matched exactly and only the first matching group is used.
            var indexGroup = this.indexLayoutInfoList?.IndexLayoutGroups?.FirstOrDefault(x => x.Type == type);
            if (indexGroup != null) {
                // The result is a new list holding the group's own IndexLayoutInfo objects, so
                // adding or removing items leaves the group intact, but edits to an item reach it.
                indexGroup.IndexLayoutInfos?.ForEach(x => { indexLayoutInfosList.Add(x); });
            }
            return indexLayoutInfosList;
        }



        public List<string> GetMultiPeriodIndexLayoutInfo(string type)
        {
            // Any type other than exactly "Kline", including null, maps to K_DAY; both possible
            // keys are in the table, so the null return below is not reached, and for example
            // "Kline" yields the four tick names.
            E_K_LINE_TYPE enumKType = type == "Kline" ? E_K_LINE_TYPE.K_TICK : E_K_LINE_TYPE.K_DAY;
            if (MULTIPERIODINDEXLAYOUTINFO.TryGetValue(enumKType,out var kLineType))
            {
               return kLineType.ToList();
            }

            return null;
        }
        
    /// <summary>
        /// 判断这个指标是否存在
        /// </summary>
        /// <param name="indexName">指标</param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool CheckIndexExists(string indexName, string type)
        {
            E_K_LINE_TYPE enumKType = type == "Kline" ? E_K_LINE_TYPE.K_TICK : E_K_LINE_TYPE.K_DAY;
           
            // Matching is exact and case-sensitive on the name strings, and any count above zero
            // means present; for example "Kline" with the Boll name returns true.
            return MULTIPERIODINDEXLAYOUTINFO.TryGetValue(enumKType, out var resultCount) &&  resultCount.Count(i => i == indexName)>0;
        }
        /// <summary>
        /// 获取布局配置文件
        /// </summary>
        /// <returns></returns>
        private Stream GetDefaultIndexLayoutConfig() {
            return AssemblyExtension.GetResourceStream(Assembly.GetExecutingAssembly(), "indexLayoutConfig.xml");
        }
    }
}
