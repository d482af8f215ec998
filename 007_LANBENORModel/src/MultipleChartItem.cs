/*
 * Extends a chart point with parallel lists of extra values and their changes, and renders the
 * whole point as one comma-separated line.
 */
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model
{
    public class MultipleChartItem : ChartItem
    {

        #region Properties
        private List<double> m_values;
        public List<double> Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        private List<double> m_valueChanges;
        public List<double> ValueChanges
        {
            get { return m_valueChanges; }
            set { m_valueChanges = value; }
        }
        #endregion

        /// <summary>
        /// Both lists are formatted with two decimals, while Value and ValueChange use default
        /// formatting. If either list is null, Select throws.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0},{1},{2},{3},{4}", Date.ToString("yyyy-MM-dd HH:mm:ss"), Value, ValueChange, string.Join(",", Values.Select(x => x.ToString("#0.00"))), string.Join(",", ValueChanges.Select(x => x.ToString("#0.00"))));
        }
    }
}
