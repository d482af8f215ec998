using System;
using System.Collections.Generic;


namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分价成交区间Model
    /// </summary>
    public class SectionVolumnModel
    {
        /// <summary>
        /// 交易时刻：yyyy-MM-dd HH:mm
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 交易时刻
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 当前切片最大单数
        /// </summary>
        public int MaxCount { get; set; }
        /// <summary>
        /// 当前切片最大成交金额（万元）
        /// </summary>
        public float MaxAmount { get; set; }
        /// <summary>
        /// 主买卖汇总
        /// </summary>
        public string TotalBuyStr { get; set; }
        /// <summary>
        /// 主卖买汇总
        /// </summary>
        public string TotalSellStr { get; set; }
        /// <summary>
        /// 每个价格等级的数据集（主买、主卖），organize成集合
        /// </summary>
        public List<SectionVolumnItemModel> Values { get; set; }
    }
}
