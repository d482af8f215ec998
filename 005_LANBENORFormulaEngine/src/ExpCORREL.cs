/*
 * Computes a per-bar Pearson correlation between two child expressions, with the window length
 * taken from the third child's constant. HandleData passes Left.Results, Center.Results and that
 * length to CalcCorrelation. CalcCorrelation slides a fixed window across both series, or grows
 * one from the first bar when the length is zero or negative. Each output item is a clone of the
 * bar at the same position in sources, carrying the coefficient as its value.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using MathNet.Numerics.Statistics;

using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpCORREL : BaseExpTernaryBase<List<StockItem>>, IExpHandleData<List<StockItem>>
    {
        public ExpCORREL(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {
        }

        #region Properties

        public override string ExpName => "CORREL";

        public override List<StockItem> Results
        {
            get { return TResults; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns null when the third child is not a constant, because the window length must be
        /// one fixed number.
        /// </summary>
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (Right is ICalcValue calc)
            {
                return CalcCorrelation(Left.Results, Center.Results, (int)calc.CalcValue, sources);
            }

            return null;
        }

        /// <summary>
        /// Left Right Center
        /// </summary>
        private List<StockItem> CalcCorrelation(List<StockItem> left, List<StockItem> right, int day, List<StockItem> sources)
        {
            //先检查left和right的数据
            if (left.IsNull() || right.IsNull() || left.Count != right.Count)
            {
                return null;
            }

            // sources is read at the same positions as left, so it must be at least argscount
            // long.
            int argscount = left.Count;
            List<StockItem> results = new List<StockItem>();

            List<double> collectleft = new List<double>();
            List<double> collectright = new List<double>();

            if (day > 0) //移动计算
            {
                // When there are too few bars for one full window, each source bar gets a
                // Clone(true) item and no coefficient is computed.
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

                        // Bars 0 to day-2 get Clone(true) items, and the first coefficient lands
                        // on bar day-1.
                        if (index < day - 1)
                        {
                            StockItem newItem1 = sources[index].Clone(true);
                            results.Add(newItem1);
                        }
                    }

                    double correl = Correlation.Pearson(collectleft, collectright);
                    StockItem newItem = sources[day - 1].Clone(correl);
                    results.Add(newItem);

                    //填充day-1到lengthdays
                    for (int index = 0; index < argscount - 1; index++)
                    {
                        // Each pass drops the oldest pair and adds bar index+day. Example with day
                        // 3 and 5 bars: bar 2 uses bars 0 to 2, passes 0 and 1 fill bars 3 and 4,
                        // and pass 2 is skipped.
                        if (index + day < argscount)
                        {
                            collectleft.RemoveAt(0);
                            collectright.RemoveAt(0);

                            collectleft.Add(left[index + day].Value);
                            collectright.Add(right[index + day].Value);

                            double correl1 = Correlation.Pearson(collectleft, collectright);
                            StockItem newItem1 = sources[index + day].Clone(correl1);
                            results.Add(newItem1);
                        }
                    }
                }
            }
            else
            {
                day = 0;
                // Expanding window: bar i uses every pair from 0 to i, giving one item per input
                // pair.
                for (int index = 0; index < argscount; index++)
                {
                    collectleft.Add(left[index].Value);
                    collectright.Add(right[index].Value);

                    double correl = Correlation.Pearson(collectleft, collectright);
                    StockItem newItem = sources[index].Clone(correl);
                    results.Add(newItem);
                }
            }

            return results;
        }
    }

    #endregion Methods
}
