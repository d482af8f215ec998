/*
 * Holds one record of shareholder figures for a security: string date and code fields plus
 * nullable double amounts, changes and ratios. No value is computed here. The change and ratio
 * fields are stored as received, not derived from the totals.
 */
namespace LANBENOR.Model.HttpModel
{
    public class NumberOfShareholders
    {
        private string _enddate;
        private string _securitycode;
        private string _noticedate;
        private string _updatedate;
        /// <summary>
        /// double? lets an absent figure stay null rather than collapse to 0.0, so callers should
        /// test HasValue before arithmetic. In C#, null + 1 on a double? yields null.
        /// </summary>
        private double? _totalash;
        private double? _totalsh;
        private string _datasource;
        private double? _qfqgj;
        private double? _totalshChg;
        private double? _totalshRatio;
        private double? _totalashChg;
        private double? _totalashRatio;
        /// <summary>
        /// lastEnddate is text like enddate, so comparing the two needs parsing by the caller.
        /// </summary>
        private string _lastEnddate;
        private double? _avgZgb;
        private double? _avgAghj;
        /// <summary>
        /// Every field starts null.
        /// </summary>
        public NumberOfShareholders()
        {
        }
        public string enddate { get => _enddate; set => _enddate = value; }
        public string securitycode { get => _securitycode; set => _securitycode = value; }
        public string noticedate { get => _noticedate; set => _noticedate = value; }
        public string updatedate { get => _updatedate; set => _updatedate = value; }
        public double? totalash { get => _totalash; set => _totalash = value; }
        public double? totalsh { get => _totalsh; set => _totalsh = value; }
        public string datasource { get => _datasource; set => _datasource = value; }
        public double? qfqgj { get => _qfqgj; set => _qfqgj = value; }
        public double? totalshChg { get => _totalshChg; set => _totalshChg = value; }
        public double? totalshRatio { get => _totalshRatio; set => _totalshRatio = value; }
        public double? totalashChg { get => _totalashChg; set => _totalashChg = value; }
        public double? totalashRatio { get => _totalashRatio; set => _totalashRatio = value; }
        public string lastEnddate { get => _lastEnddate; set => _lastEnddate = value; }
        public double? avgZgb { get => _avgZgb; set => _avgZgb = value; }
        public double? avgAghj { get => _avgAghj; set => _avgAghj = value; }

    }
}
