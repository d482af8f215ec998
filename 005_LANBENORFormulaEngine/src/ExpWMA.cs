/*
 * Computes a linearly weighted moving average of the left operand's values over the period given
 * by the right operand's constant.
 */
using System.Collections.Generic;

using LANBENOR.Model;

namespace LANBENOR.FormulaEngine {
	public class ExpWMA : BaseExpBinaryBusiness {
		public ExpWMA(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser) {

		}

		public override string ExpName {
			get { return "WMA"; }
		}

		public override List<StockItem> HandleData(List<StockItem> sources) {
			var right = this.Right as ICalcValue;
			if (right != null)
				return wma(this.Left.Results, (int)right.CalcValue);
			else
				return null;
		}

		private List<StockItem> wma(List<StockItem> sources, int period) {
			if (sources == null || sources.Count == 0)
				return null;


			List<StockItem> listResult = new List<StockItem>();
			for (int i = 0; i < sources.Count; i++) {
				var tmpItem = new StockItem();
				tmpItem.SetValue(sources[i]);
				double wmaValue = 0.0;
				double wmaCount = 0.0;
				// Weights run from period for the current item down to 1. Near the start, earlier
				// items that don't exist are skipped, and the divisor shrinks with them.
				for (int j = 0; j < period; j++) {
					//由近至远
					if (i - j >= 0) {
						//每一个 按时间加权的中间值
						wmaValue += ((period - j) * sources[i - j].Value);
						wmaCount += (period - j);
					}
				}

				// Example with period 3 and values 1, 2, 3: index 2 gives (9 + 4 + 1) / 6 ≈ 2.33,
				// and index 0 gives 3 / 3 = 1.
				tmpItem.Value = wmaValue / wmaCount;
				listResult.Add(tmpItem);
			}

			return listResult;
		}

	}
}
