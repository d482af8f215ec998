/*
 * Evaluates an indexed reference to a series, Left indexed by Right. When the index is zero or
 * negative, HandleData returns Left's results unchanged. Otherwise it delegates to an ExpREF built
 * from the same operands and parser and returns that object's results.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;


namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpArray : BaseExpBinaryBase<List<StockItem>>, IExpHandleData<List<StockItem>>, ICalcValue, IExpArray
    {
        private double _calcValue;

        public ExpArray(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "数组下标(NameSpace/Array)"; }
        }

        public double CalcValue
        {
            get
            {
                return _calcValue;
            }
            set
            {
                _calcValue = value;
            }
        }
        #endregion IExpBase 成员
        public override List<StockItem> Results
        {
            get { return TResults; }
            set { TResults = value; }
        }

        public int TargetIndex
        {
            get
            {
                // The cast truncates toward zero, so 2.7 gives 2. A right operand without
                // ICalcValue gives 0, which makes HandleData pass Left's results through.
                ICalcValue hv;
                if ((hv = Right as ICalcValue) != null)
                {
                    return (int)hv.CalcValue;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the stored CalcValue, not TargetIndex.
        /// </summary>
        public double GetIndexValue()
        {
            return CalcValue;
        }

        #region 代码优化调整内容

        public List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            if (IsHandled)
            {
                return TResults;
            }

            //参数数据是否设置正确的判断
            if (Left.IsNull())
            {
                return null;
            }

            if (TargetIndex <= 0)
            {
                return Left.Results;
            }

            // A new ExpREF is built on every unhandled call. Its results are returned but are not
            // stored in TResults here.
            var expRef = new ExpREF(Left, Right, Parser);
            expRef.BaseHandleData(sources);
            return expRef.Results;
        }
        #endregion
    }
}
