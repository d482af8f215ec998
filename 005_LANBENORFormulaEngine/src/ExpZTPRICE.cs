/*
 * Multiplies each left operand value by one plus the right operand's constant and returns clones
 * that carry the scaled values. A null or empty left result, or a right operand that is not a
 * constant, gives null.
 */
using System.Collections.Generic;
using System.Linq;

using LANBENOR.Model;

namespace LANBENOR.FormulaEngine {
	public class ExpZTPRICE : BaseExpBinaryBusiness {
		public ExpZTPRICE(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser) {

		}

		public override string ExpName {
			get { return "ZTPRICE"; }
		}

		public override List<StockItem> HandleData(List<StockItem> sources) {
			var right = this.Right as ICalcValue;
			if (right != null)
				return CalcResults(this.Left.Results, right.CalcValue, sources);
			else
				return null;
		}

		public List<StockItem> CalcResults(List<StockItem> leftResults, double rightConstValue, List<StockItem> dataSource) {
			if (leftResults == null || leftResults.Count == 0)
				return null;

			List<StockItem> result = new List<StockItem>(leftResults.Count);
			// Example: a value of 10 with a constant of 0.1 becomes 10 * 1.1 = 11.
			var radius = 1 + rightConstValue;
			for (int i = 0; i < leftResults.Count; i++) {
				var tmpValue = leftResults[i].Value * radius;
				var tmpStockItem = leftResults[i].Clone(tmpValue);

				result.Add(tmpStockItem);
			}

			return result;
		}
	}
}
