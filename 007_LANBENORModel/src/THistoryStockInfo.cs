/*
 * Stores stock input history as SqlSugar rows keyed by SecCode, so each code can appear only once
 * in the table.
 */
using SqlSugar;
using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// 股票输入历史存储
    /// </summary>
    [SugarTable("THistoryStockInfo")]
    public class THistoryStockInfo : IStock
    {
        /// <summary>
        /// The three IStock members marked IsIgnore are not stored and hold their defaults on each
        /// loaded row.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int PickUpGroupID { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int PickUpGroupID1 { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string ReasonEvent { get; set; }

        [SugarColumn(IsPrimaryKey = true, IsNullable = false)]
        public string SecCode { get; set; }
        [SugarColumn(IsNullable = true)]
        public string StockName { get; set; }

        /// <summary>
        /// Stamps every new instance with the local time; a later assignment to InsertTime replaces
        /// it.
        /// </summary>
        public THistoryStockInfo()
        {
            this.InsertTime = DateTime.Now;
        }
        public DateTime InsertTime { get; set; }
    }
}
