/*
 * Computes a population variance of the left operand's values. The window size n is the right
 * operand's constant truncated to int: a positive n gives a sliding window of n values, and zero
 * or less gives a running variance from the first item. Each variance goes into a clone of the
 * dataSource item at the same index, so dataSource must be at least as long as the left results.
 */
using System.Collections.Generic;

using LANBENOR.Model;
using LANBENOR.Utility;

using MathNet.Numerics.Statistics;

namespace LANBENOR.FormulaEngine {
	public class ExpVARP : BaseExpBinaryStatistics {
		public ExpVARP(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser) {

		}

		public override string ExpName {
			get { return "VARP"; }
		}

		public override List<StockItem> HandleData(List<StockItem> sources) {
			// A right operand that is not a constant gives null.
			var right = this.Right as ICalcValue;
			if (right != null)
				return varp(this.Left.Results, (int)right.CalcValue, sources);
			else
				return null;
		}

		private List<StockItem> varp(List<StockItem> source, int n, List<StockItem> dataSource) {
			if (source.IsNull())
				return null;

			var sources = source;
			List<StockItem> result = null;
			int sourceCnt = sources.Count;


			result = new List<StockItem>();
			List<double> tmp = new List<double>();

			if (n > 0) {
				#region 如果目标数目大于源数目
				// With fewer values than the window, every dataSource item is cloned and no
				// variance is computed.
				if (sourceCnt < n) {
					dataSource.ForEach(delegate (StockItem item) { result.Add(item.Clone(null)); });
				} else {
					#region 进行清理
					for (int i = 0; i < n; i++) {
						tmp.Add(sources[i].Value);
						if (i < n - 1) {
							var tmpStockItem = dataSource[i].Clone(true);
							result.Add(tmpStockItem);
						}
					}
					// Example with n = 3 and values 1, 2, 3, 4: this first window gives 2/3,
					// stored at index 2.
					var std0 = tmp.PopulationVariance();
					var stdItem0 = dataSource[n - 1].Clone(std0, null);
					result.Add(stdItem0);
					#endregion

					for (int i = 0; i < sourceCnt - 1; i++) {
						if (i + n < sourceCnt) {
							// Dropping the oldest value and adding sources[i + n] moves the window
							// on by one. In the example, 2, 3, 4 gives 2/3 at index 3.
							tmp.RemoveAt(0);
							tmp.Add(sources[i + n].Value);
							var std = tmp.PopulationVariance();
							var stdItem = dataSource[i + n].Clone(std, null);
							result.Add(stdItem);
						}
					}
				}
				#endregion
			} else {
				n = 0;
				for (int i = 0; i < sourceCnt; i++) {
					tmp.Add(sources[i].Value);
					var std = tmp.PopulationVariance();
					var stdItem = dataSource[i].Clone(std, null);
					result.Add(stdItem);
				}
			}

			return result;
		}
	}
}
