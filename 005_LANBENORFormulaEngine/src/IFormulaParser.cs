using System;
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 公式引擎接口
    /// </summary>
    public interface IFormulaParser : IDisposable
    {
        /// <summary>
        /// 行情数据源
        /// </summary>
        List<StockItem> DataSource { get; }

        /// <summary>
        /// 指标信息
        /// </summary>
        IndexInfo IndexInfo { get; }

        /// <summary>
        /// 公式运算结果
        /// </summary>
        ChartLineGroup Result { get; }
    }
}
