/*
 * Plain record for one dated bar. High, low, open, close, volume, turnover and exchange rate are
 * each nullable and can be left unset, and Values holds any further numbers.
 */
using System;

namespace LANBENOR.ChartControls
{
    public class QueryItem
    {
        public QueryItem()
        {

        }
        public DateTime Date { get; set; }


        public double? High { get; set; }


        public double? Low { get; set; }

        public double? Open { get; set; }

        public double? Close { get; set; }

        public double? Volumn { get; set; }

        public double? Turnover { get; set; }

        public double? ExchangeRate { get; set; }

        public double[] Values { get; set; }
    }
}
