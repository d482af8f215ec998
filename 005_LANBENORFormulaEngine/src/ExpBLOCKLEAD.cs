/*
 * Asks the parser for the leading item within a block, using the keywords of both the Left and
 * Right operands. The result is held as an object that may be a string or a number. TextValue
 * exposes it when it is a string, and CalcValue converts it to double otherwise. AnalyzeArguments
 * evaluates both operands against _sourceBackup before HandleData reads their keywords.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpBLOCKLEAD : BaseExp<object>, IExpHandleData<object>, ICalcValue, ITextValue
    {
        private IExpBase _expRight;

        public ExpBLOCKLEAD(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, parser)
        {
            ExpType = EnumExpType.OPTIONAL;
            Right = right;
        }

        public IExpBase Right
        {
            get
            {
                return _expRight;
            }

            set
            {
                _expRight = value;
            }
        }

        public double CalcValue
        {
            get
            {
                if (TResults is string)
                {
                    return 0;
                }

                return Convert.ToDouble(TResults);
            }

            set
            {
            }
        }

        public string TextValue
        {
            get
            {
                string result;
                if ((result = TResults as string) != null)
                {
                    return result;
                }
                return null;
            }
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "板块之内领涨品种(BLOCK-LEAD)"; }
        }

        #endregion IExpBase 成员

        public override void AnalyzeArguments()
        {
            Left?.BaseHandleData(_sourceBackup);
            Right?.BaseHandleData(_sourceBackup);
        }

        public override string GetContent()
        {
            // Both operands are dereferenced, so Right must be set.
            return Left.ExpUniqueKey + "," + Right.ExpUniqueKey;
        }
        #region 代码优化调整内容

        public object HandleData(List<StockItem> sources)
        {
            IBusiness ibusiness;
            if ((ibusiness = Left as IBusiness) != null)
            {
                IBusiness ibusiness2;
                if ((ibusiness2 = Right as IBusiness) != null)
                {
                    return Parser.GetBlockLead(ibusiness.Keyword, ibusiness2.Keyword);
                }
            }
            // If either operand is not IBusiness, the result is a boxed 0, which CalcValue reads
            // as 0 and TextValue as null.
            return 0;
        }

        #endregion
    }
}
