/*
 * Fetches the block minimum from Parser.GetBlockMin for Left's keyword, stores it in TResults and
 * returns it. The sources argument is not read.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpBLOCKMIN : BaseExpBlock
    {
        public ExpBLOCKMIN(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "板块最低变动比例（BLOCK-MIN)"; }
        }

        #endregion IExpBase 成员

        public override double HandleData(List<StockItem> sources)
        {
            IBusiness ibusiness;
            // When Left is not IBusiness, no lookup happens and whatever TResults already holds is
            // returned.
            if ((ibusiness = Left as IBusiness) != null)
            {
                TResults = Parser.GetBlockMin(ibusiness.Keyword);
            }
            return TResults;
        }
    }
}
