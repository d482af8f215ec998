/*
 * Looks up the block average from Parser.GetBlockAvg for the keyword held by Left, stores it in
 * TResults and returns it. The sources argument is not read.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpBLOCKAVG : BaseExpBlock
    {
        public ExpBLOCKAVG(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "板块平均变动比例（BLOCK-AVG)"; }
        }

        #endregion IExpBase 成员

        public override double HandleData(List<StockItem> sources)
        {
            ExpExtraDataKeyword iextData;
            // Unlike the other block functions here, which accept any IBusiness, this requires the
            // concrete ExpExtraDataKeyword type. Otherwise whatever TResults already holds is
            // returned.
            if ((iextData = Left as ExpExtraDataKeyword) != null)
            {
                TResults = Parser.GetBlockAvg(iextData.Keyword);
            }

            return TResults;
        }
    }
}
