/*
 * HandleData turns the constant argument into a fraction and builds CYQ items for every source
 * bar. AlgCX then sorts the levels by price and accumulates volume from the lowest price upward.
 * It returns the price whose running total FindClosestValue picks as nearest to that fraction of
 * the total volume.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Takes a percentage argument and returns, for each bar, the price below which that share of the
    /// chips lies, the chips spread over the 90 bars up to it as WINNER spreads them.
    /// </summary>
    public class ExpCOST : BaseExpUnaryBusiness
    {
        #region Constructors

        public ExpCOST(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
        }

        #endregion Constructors

        #region Properties

        public override string ExpName => "COST";

        #endregion Properties

        #region Methods

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources.IsNull())
            {
                return null;
            }

            double argrv = 0;
            if (Left is ICalcValue calcvalue)
            {
                // A constant of 90 gives argrv 0.9; a non-constant argument yields null.
                argrv = calcvalue.CalcValue / 100;
            }
            else
            {
                return null;
            }

            List<StockItem> results = new List<StockItem>();
            sources.ForEach(t =>
            {
                // A fresh CYQ list is built for each bar, so the output has exactly one item per
                // source bar.
                List<CYQItem> argsp = t.GenerateCYQItems(t.GetPreItems(sources, 90));
                double clPri = AlgCX(argsp, argrv);
                StockItem newstockitem = t.Clone(clPri);
                results.Add(newstockitem);
            });

            return results;
        }

        private double AlgCX(List<CYQItem> argsp, double argrv)
        {
            if (argsp.IsNull())
            {
                // A null CYQ list yields price 0.
                return 0;
            }

            ConcurrentDictionary<double, double> argsdpVol = new ConcurrentDictionary<double, double>();

            double totalVolumn = 0;
            //价格-价格*VOL-总的价格*量：由低到高累计到各价位（有筹码的价位）的成交量
            argsp.Where(t => t.lVolume > 0).OrderBy(t => t.fPrice).ToList().ForEach(t =>
            {
                totalVolumn += t.lVolume;
                argsdpVol[t.fPrice] = totalVolumn;
            });

            //最近的价格
            double scrollValue = totalVolumn * argrv;
            // Example: volumes 100, 300 and 600 at prices 10, 11 and 12 give totals 100, 400 and
            // 1000. With argrv 0.5 the target is 500, and if 400 is returned the price is 11.
            double closestValue = OrderAlg.FindClosestValue(argsdpVol.Values.OrderBy(x => x).ToList(), scrollValue);

            //价格
            return argsdpVol.FirstOrDefault(x => x.Value == closestValue).Key;
        }

        #endregion Methods
    }
}
