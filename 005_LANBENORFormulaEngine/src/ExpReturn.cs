/*
 * Defines the RETURN node. Construction sets its ExpType to Return, and NeedReturn starts true.
 * Its key is "RETURN:" followed by the operand key, with nothing after the colon when there is no
 * operand. Evaluation only runs the operand; the node itself sets no results.
 */
using System.Collections.Generic;

using LANBENOR.Utility;

using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    //增加返回停止公式运算以及对旧版没有执行return进行下兼容
    public class ExpReturn : BaseExpUnaryBase<List<bool?>>, INeedReturn
    {
        public ExpReturn(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            // 直接创建，则为无条件 RETURN,因此将整行的显示内容设置为空
            ExpType = EnumExpType.Return;
        }

        public override string ExpName
        {
            get { return "RETURN"; }
        }

        public override string ExpUniqueKey
        {
            get { return ExpName + ":" + Left?.ExpUniqueKey; }
        }

        private bool _needReturn = true;
        public bool NeedReturn
        {
            get { return _needReturn; }
            set { _needReturn = value; }
        }

        public override void BaseHandleData(List<StockItem> sources)
        {
            //具体的在OutPut中执行返回控制
            Left?.BaseHandleData(sources);
        }
    }
}
