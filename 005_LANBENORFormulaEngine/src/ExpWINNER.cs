/*
 * For each item, computes the share of total volume at one price level of the CYQ distribution.
 * That distribution is built from the item and the items GetPreItems returns for 90. The price
 * level comes from the left operand: its result at the same index when it has results, otherwise
 * its constant.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine {
	public class ExpWINNER : BaseExpUnaryBusiness, IExpHandleData<List<StockItem>> {
		public ExpWINNER(IExpBase left, FormulaParser parser) : base(left, parser) {

		}


		public override string ExpName {
			get {
				return "WINNER";
			}
		}

		public override List<StockItem> HandleData(List<StockItem> sources) {
			if (sources.IsNull() || this.Left == null)
				return null;

			var result = new List<StockItem>();
			var profitRate = 0d;

			if (this.Left.Results.IsNull()) {
				var leftExp = this.Left as ICalcValue;
				if (leftExp != null) {
					profitRate = leftExp.CalcValue;
				}
			}

			for (int i = 0; i < sources.Count; i++) {
				if (this.Left.Results.IsNotNullAndEmpty()) {
					profitRate = this.Left.Results[i].Value;
				}

				var preItems = sources[i].GetPreItems(sources, 90);
				var cyps = sources[i].GenerateCYQItems(preItems);

				var value = GetCYQPerVal(cyps, profitRate);
				var stockItem = sources[i].Clone(value);
				result.Add(stockItem);
			}

			return result;
		}

		private double GetCYQPerVal(List<CYQItem> cyqs, double profitRate) {
			if (cyqs.IsNull())
				return 0d;
			ConcurrentDictionary<double, double> dict = new ConcurrentDictionary<double, double>();
			double totalSum = 0;
			cyqs.ForEach(p => {
				// When a price repeats, the dictionary keeps only the first volume, but totalSum
				// still counts every volume.
				dict.TryAdd(p.fPrice, p.lVolume);
				totalSum = totalSum + p.lVolume;
			});

			double closeValue = LANBENOR.Utility.OrderAlg.FindClosestValue(dict.Keys.OrderBy(p => p).ToList(), profitRate);

			// Example: price 10 with volume 30 and price 11 with volume 70, where the chosen key
			// is 10, give 30 / 100 = 0.3.
			var perVal = dict.FirstOrDefault(x => x.Key == closeValue).Value / totalSum;

			return perVal;
		}

	}
}
