/*
 * Yields a scalar condition that is true when Left is a ValueString and the parser's CheckInBlock
 * accepts its text, false otherwise. The Binary type makes conditional expressions treat it as one
 * value, not a per-row series.
 */
using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public class ExpINBLOCK : BaseExp<bool>, IExpHandleData<bool>, ICalcValue, IBoolValue
    {
        public ExpINBLOCK(IExpBase left, FormulaParser parser) : base(left, parser)
        {
            ExpType = EnumExpType.Binary;
        }
        public override string ExpName => "INBLOCK";
        /// <summary>
        /// Exposes the boolean as 1 or 0. The setter ignores writes.
        /// </summary>
        public double CalcValue { get => TResults? 1 : 0; set { } }
        public bool BoolValue => TResults;

        public bool HandleData(List<StockItem> sources)
        {
            if (Left is ValueString input)
            {
                return Parser.CheckInBlock(input.TextValue);
            }
            return false;
        }
    }
}
