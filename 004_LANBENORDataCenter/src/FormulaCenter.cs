/*
 * Computes order-book statistics from a quote's buy and sell price and volume lists: the bid/ask
 * ratio, the volume difference, both volume totals and, on request, both price-times-volume
 * amounts.
 */
using System;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter {
    public static class FormulaCenter {
        /// <returns>委比 买卖单差 买单总量  卖单总量  买单总金额 卖单总金额</returns>
        public static Tuple<Double,Int64,Int64,Int64,Single,Single >  CalculateAppointment(SecQuote data, bool calAmount = false) {
            if (data.vBuyp.IsNull() || data.vBuyv.IsNull() || data.vSellp.IsNull() || data.vSellv.IsNull()) {
                return new Tuple<Double, Int64, Int64, Int64, Single, Single>(0, 0, 0, 0, 0, 0);
            }
            try {
                //委比=（委买手数–委卖手数）÷（委买手数+委卖手数）×100% 
                long buysum = data.vBuyv.Sum();
                long sellsum = data.vSellv.Sum();
                var diffVal = buysum - sellsum;
                double appointment;
                // These edge cases fix the ratio at 0, -100 or 100 before any division; otherwise,
                // for example, buy 300 and sell 100 give 200 / 400 × 100 = 50.00, rounded to two
                // places.
                if (buysum == 0 && sellsum == 0) {
                    appointment = 0.00;
                }
                else if (buysum == 0) {
                    appointment = -100.00;
                }
                else if (sellsum == 0) {
                    appointment = 100.00;
                }
                else {
                    appointment = Math.Round((diffVal / (double) (sellsum + buysum)) * 100.00, 2);
                }
                float buyAmount = 0, sellAmount = 0;
                if (calAmount) {
                    // Each loop runs over the price list's length and reads the volume list at the
                    // same level; any exception, such as an out-of-range index, falls to the catch
                    // and yields all zeros.
                    for (var i = 0; i < data.vBuyp.Count; i++) {
                        buyAmount += data.vBuyp[i] * data.vBuyv[i];
                    }
                    for (var i = 0; i < data.vSellp.Count; i++) {
                        sellAmount += data.vSellp[i] * data.vSellv[i];
                    }
                }
                return new Tuple<double, long, long, long, float, float>(appointment, diffVal, buysum, sellsum, buyAmount, sellAmount);
            }
            catch {
                return new Tuple<double, long, long, long, float, float>(0, 0, 0, 0, 0, 0);
            }
        }
    }
}
