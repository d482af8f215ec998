/*
 * Gathers every data set that one indicator puts on a chart. It holds the main collection, the
 * lists of assist and sub collections, display settings, index information, and the computed
 * results for each line, keyed by that line's id.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 一个指标在图表上的全部数据集
    /// </summary>
    public class ChartDataSource
    {
        /// <summary>
        /// The lists and the dictionary start empty, so callers can add to them without a null
        /// check. MainCollection, CnSettings and ExtraDataDraws stay null until they are assigned.
        /// </summary>
        public ChartDataSource()
        {
            AssistCollection = new List<ChartItemCollection>();
            SubCollection = new List<ChartItemCollection>();
            ChartItems = new Dictionary<object, List<ChartItem>>();
            IndexInfos = new List<IndexInfo>();
        }

        public string SecCode { get; set; }

        public string ChartName { get; set; }

        public ChartItemCollection MainCollection { get; set; }

        public List<ChartItemCollection> AssistCollection { get; set; }

        public List<ChartItemCollection> SubCollection { get; set; }

        public SymmetricSettingBase CnSettings { get; set; }

        public E_MULTI_DAY_TIME EMultiDayTime { get; set; }

        public List<IExtraDataDraw> ExtraDataDraws { get; set; }

        public List<IndexInfo> IndexInfos { get; set; }

        /// <summary>
        /// 按线的 LineId 保存的计算结果
        /// </summary>
        public Dictionary<object, List<ChartItem>> ChartItems { get; set; }
    }
}
