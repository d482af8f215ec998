/*
 * Reuses the moving-average calculation with intraday default periods 5 and 10. It hides the base
 * CodeName and Calc with its own, so calls made through this type get the intraday version.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分时均线：分钟收盘价的 n 分钟平均（默认 5、10）
    /// </summary>
    public class MaFSDefaultFormula : MaDefaultFormula
    {
        public new const string CodeName = FormulaEngine.MAFS;

        private static readonly double[] DefaultMinutePeriods = { 5, 10 };

        public new static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            return Calc(indexInfo, param, data, DefaultMinutePeriods);
        }
    }
}
