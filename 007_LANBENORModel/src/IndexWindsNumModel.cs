/*
 * Tracks open indicator chart windows per instrument category (stock, plate, index, other), each
 * as a total and a current count, plus per-category lists of contract codes that have an open
 * chart. Clone produces an independent snapshot, and Compare reports whether a newer snapshot
 * matches this one. Those are the two IKLPropertyValue members implemented here.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    ///  用于个数变化监控
    /// </summary>
    public class IndexWindsNumModel : IKLPropertyValue
    {
        /// <summary>
        /// 全部打开的 股票指标走势图窗口 数量
        /// </summary>
        public int Stock { get; set; }

        /// <summary>
        /// 当前打开的股票指标走势图窗口 数量
        /// </summary>
        public int CurrentCount_Stock { get; set; }

        /// <summary>
        /// 全部打开的 板块指标走势图窗口 数量
        /// </summary>
        public int Plate { get; set; }

        /// <summary>
        /// 当前打开的板块指标走势图窗口 数量
        /// </summary>
        public int CurrentCount_Plate { get; set; }

        /// <summary>
        /// 全部打开的 指数指标走势图窗口 数量
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 当前打开的指数指标走势图窗口 数量
        /// </summary>
        public int CurrentCount_Index { get; set; }

        /// <summary>
        /// 全部打开的 其他合约类型指标走势图窗口 数量
        /// </summary>
        public int Other { get; set; }

        /// <summary>
        /// 当前打开的其他合约类型指标走势图窗口 数量
        /// </summary>
        public int CurrentCount_Other { get; set; }

        /// <summary>
        /// 有打开的股票指标图的 合约List
        /// </summary>
        public List<string> StockCharts { get; set; }

        /// <summary>
        /// 有打开板块指标走势图的 合约List
        /// </summary>
        public List<string> PlateCharts { get; set; }

        /// <summary>
        /// 有打开指数指标走势图的 合约List
        /// </summary>
        public List<string> IndexCharts { get; set; }

        /// <summary>
        /// 有打开其他类型指标走势图的 合约List
        /// </summary>
        public List<string> OtherCharts { get; set; }

        /// <summary>
        /// The four totals are zeroed and all four lists are created empty, so a fresh instance can
        /// be cloned or compared without null lists; the CurrentCount_ values keep their int
        /// default of zero.
        /// </summary>
        public IndexWindsNumModel()
        {
            Stock = 0;

            Plate = 0;

            Index = 0;

            Other = 0;

            StockCharts = new List<string>();

            PlateCharts = new List<string>();

            IndexCharts = new List<string>();

            OtherCharts = new List<string>();
        }

        /// <summary>
        /// 克隆一个新对象
        /// </summary>
        /// <returns></returns>
        public IKLPropertyValue Clone()
        {
            // Each list is copied into a new List<string>, so adding or removing codes on the
            // clone leaves this instance's lists untouched; a list that a caller has set to null
            // makes the List constructor throw ArgumentNullException.
            var newModel = new IndexWindsNumModel()
            {
                Stock = this.Stock,
                CurrentCount_Stock = this.CurrentCount_Stock,
                Plate = this.Plate,
                CurrentCount_Plate = this.CurrentCount_Plate,
                Index = this.Index,
                CurrentCount_Index = this.CurrentCount_Index,
                Other = this.Other,
                CurrentCount_Other = this.CurrentCount_Other,
                StockCharts = new List<string>(this.StockCharts),
                PlateCharts = new List<string>(this.PlateCharts),
                IndexCharts = new List<string>(this.IndexCharts),
                OtherCharts = new List<string>(this.OtherCharts),
            };
            return newModel;
        }

        /// <summary>
        /// 比较数据是否相同
        /// True == 相同
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool Compare(IKLPropertyValue newValue)
        {
            // A null argument, or any IKLPropertyValue of another type, fails this type test and
            // the method returns false.
            if (newValue is IndexWindsNumModel newModel)
            {
                // All eight counters must match before any list is examined; for example, Stock 2
                // against Stock 3 returns false without calling IsSame.
                if (Stock == newModel.Stock && Plate == newModel.Plate && Index == newModel.Index && Other == newModel.Other &&
                    CurrentCount_Stock == newModel.CurrentCount_Stock && CurrentCount_Plate == newModel.CurrentCount_Plate && CurrentCount_Index == newModel.CurrentCount_Index && CurrentCount_Other == newModel.CurrentCount_Other)
                {
                    // All four IsSame calls run before their results are combined, and the method
                    // returns true only when every one of them reports the lists as the same.
                    var isSameStock = ListExtension.IsSame(StockCharts, newModel.StockCharts);
                    var isSamePlate = ListExtension.IsSame(PlateCharts, newModel.PlateCharts);
                    var isSameIndex = ListExtension.IsSame(IndexCharts, newModel.IndexCharts);
                    var isSameOther = ListExtension.IsSame(OtherCharts, newModel.OtherCharts);
                    if (isSameStock && isSamePlate && isSameIndex && isSameOther)
                    {
                        return true;
                    }
                    return false;
                }
            }

            return false;
        }
    }
}
