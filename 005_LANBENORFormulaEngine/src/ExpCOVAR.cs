/*
 * Computes a per-bar population covariance between the left and center child series, with the
 * window length taken from the right child's constant. A positive length slides a fixed window
 * across both series. Zero or negative grows the window from bar 0. Each output item is a clone of
 * the source bar at the same position, carrying the covariance as its value.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

using MathNet.Numerics.Statistics;

using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpCOVAR : BaseExpTernaryBase<List<StockItem>>, IExpHandleData<List<StockItem>>
    {
        public ExpCOVAR(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {
        }

        #region Properties

        public override string ExpName => "COVAR";

        public override List<StockItem> Results
        {
            get { return TResults; }
        }

        #endregion Properties

        #region Methods

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (Right is ICalcValue calc)
            {
                // A non-constant right child gives null, because the window length must be a fixed
                // number.
                return CalcCovariance(Left.Results, Center.Results, (int)calc.CalcValue, sources);
            }

            return null;
        }

        /// <summary>
        /// Left Right Center
        /// </summary>
        private List<StockItem> CalcCovariance(List<StockItem> left, List<StockItem> right, int day, List<StockItem> sources)
        {
            if (left.IsNull() || right.IsNull() || left.Count != right.Count)
            {
                return null;
            }

            // sources is indexed in step with left, so it must hold at least argscount bars.
            int argscount = left.Count;
            List<StockItem> results = new List<StockItem>();

            List<double> collectleft = new List<double>();
            List<double> collectright = new List<double>();

            if (day > 0) //移动计算
            {
                // With fewer bars than the window, the result is one Clone(true) item per source
                // bar and no covariance.
                if (argscount < day)
                {
                    sources.ForEach(t => results.Add(t.Clone(true)));
                }
                else
                {
                    //填充开始的数据
                    for (int index = 0; index < day; index++)
                    {
                        collectleft.Add(left[index].Value);
                        collectright.Add(right[index].Value);

                        // Bars 0 to day-2 get Clone(true) items; bar day-1 receives the first
                        // full-window value.
                        if (index < day - 1)
                        {
                            StockItem newItem1 = sources[index].Clone(true);
                            results.Add(newItem1);
                        }
                    }

                    // Population covariance divides by n. Example: x 1, 2, 3 with y 2, 4, 6 has
                    // means 2 and 4, giving (2 + 0 + 2) / 3 ≈ 1.33.
                    double covar = ArrayStatistics.PopulationCovariance(collectleft.ToArray(), collectright.ToArray());
                    StockItem newItem = sources[day - 1].Clone(covar);
                    results.Add(newItem);

                    //填充day-1到lengthdays
                    for (int index = 0; index < argscount - 1; index++)
                    {
                        // Removing the oldest pair before adding bar index+day keeps the window at
                        // exactly day pairs, and writes the result onto bar index+day.
                        if (index + day < argscount)
                        {
                            collectleft.RemoveAt(0);
                            collectright.RemoveAt(0);

                            collectleft.Add(left[index + day].Value);
                            collectright.Add(right[index + day].Value);

                            double covar1 = ArrayStatistics.PopulationCovariance(collectleft.ToArray(), collectright.ToArray());
                            StockItem newItem1 = sources[index + day].Clone(covar1);
                            results.Add(newItem1);
                        }
                    }
                }
            }
            else
            {
                day = 0;
                // Expanding window: bar i covers pairs 0 to i.
                for (int index = 0; index < argscount; index++)
                {
                    collectleft.Add(left[index].Value);
                    collectright.Add(right[index].Value);

                    double covar = ArrayStatistics.PopulationCovariance(collectleft.ToArray(), collectright.ToArray());
                    StockItem newItem = sources[index].Clone(covar);
                    results.Add(newItem);
                }
            }

            return results;
        }
    }

    #endregion Methods
}
