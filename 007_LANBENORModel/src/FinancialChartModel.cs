using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// Data of one financial column chart: title, x labels, values, and how value labels are formatted.
    /// </summary>
    public class FinancialChartModel
    {
        public FinancialChartModel()
        {
        }

        public FinancialChartModel(string title, StringConvertType type, string format = null)
        {
            this.Title = title;
            this.Type = type;
            this.Format = format;
        }

        public string Title { get; set; }

        /// <summary>
        /// How the chart's value labels are formatted.
        /// </summary>
        public StringConvertType Type { get; set; }

        /// <summary>
        /// Format string used when Type asks for one.
        /// </summary>
        public string Format { get; set; }

        public List<string> Labels { get; set; }

        public List<double> Values { get; set; }
    }
}
