/*
 * Holds one stock entry shown in the daily-limit chart tooltip: security code, name, display text,
 * a has-reason flag and a date, plus free-text limit reason and seat-buy lines. SecCode, SecName
 * and Display raise change notification through the base OnPropertyChanged, while HasReason, Date,
 * LimitReason and StephenBuy are plain stores.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;

namespace LANBENOR.Modules.Stare
{
    public class DailyLimitStareChartToolTipModel : ViewModelBase
	{
        /// <summary>
        /// Leaves every member at its default, so the strings are null and Date is
        /// DateTime.MinValue.
        /// </summary>
        public DailyLimitStareChartToolTipModel()
        {
        }

        /// <summary>
        /// 涨停原因
        /// </summary>
        public string LimitReason { get; set; }

        /// <summary>
        /// 席位买入, one entry a line.
        /// </summary>
        public string StephenBuy { get; set; }

        /// <summary>
        /// The panel builds entries this way from a picked list row, passing string.Empty as
        /// display and DateTime.MinValue as date; hasReason is false unless given.
        /// </summary>
        public DailyLimitStareChartToolTipModel(string secCode, string secName, string display, DateTime date, bool hasReason = false)
        {
            this.SecCode = secCode;
            this.SecName = secName;
            this.Display = display;
            this.HasReason = hasReason;
            this.Date = date;
        }

		private string _secCode;
		public string SecCode
		{
			get { return _secCode; }
			set { _secCode = value; this.OnPropertyChanged(() => this.SecCode); }
		}

		private string _secName;
		public string SecName
		{
			get { return _secName; }
			set { _secName = value; this.OnPropertyChanged(() => this.SecName); }
		}

		private string _display;
		public string Display
		{
			get { return _display; }
			set { _display = value; this.OnPropertyChanged(() => this.Display); }
		}
		
		private bool _hasReason;
		public bool HasReason
		{
			get { return _hasReason; }
			// Stored without notification, so a bound view sees a later change only when it reads
			// the value again.
			set { _hasReason = value; }
		}

		private DateTime _date;
		public DateTime Date
		{
			get { return _date; }
			set { _date = value; }
		}
    }
}
