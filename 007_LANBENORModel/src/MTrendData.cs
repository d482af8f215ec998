/*
 * Holds one point of a price trend: current and average price, its time, the current lot volume
 * and running day totals. Properties are plain fields with no change notification. The SetValue
 * overloads fill a point from another point or from a SecQuote, and do nothing when the source is
 * null.
 */
using LANBENOR.Utility;
using System;

namespace LANBENOR.Model
{
    public class MTrendData
    {
        public MTrendData()
        {
            // An unfilled point carries DateTime.MinValue, which ToString prints as 0001-01-01
            // 00:00:00.
            Date = DateTime.MinValue;
        }

        private double _now;
        /// <summary>
        /// 现价
        /// </summary>
        public double Now
        {
            get { return _now; }
            set { _now = value; }
        }

        private double _average;
        /// <summary>
        /// 均价		
        /// </summary>
        public double Average
        {
            get { return _average; }
            set { _average = value; }
        }

        private DateTime _date;
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        private double _nowVol;
        /// <summary>
        /// 现手
        /// </summary>
        public double NowVol
        {
            get { return _nowVol; }
            set { _nowVol = value; }
        }

        private double _volume;
        /// <summary>
        /// 成交量
        /// </summary>
        public double Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        private double _amount;
        /// <summary>
        /// 成交额
        /// </summary>
        public double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private double _totalVol;
        /// <summary>
        /// 当日成交量
        /// </summary>
		public double TotalVol
        {
            get { return _totalVol; }
            set { _totalVol = value; }
        }

        private double _totalAmount;
        /// <summary>
        /// 当日成交额
        /// </summary>
        public double TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        public override string ToString()
        {
            if (this == null)
            {
                return "MTrendData is null";
            }
            // Formats every field on one line, with the date given to the second.
            return string.Format("Date:{0},Now:{1},Average:{2},NowVol:{3},Volume:{4},Amount:{5},TotalVol:{6},TotalAmount:{7}",
                Date.ToString("yyyy-MM-dd HH:mm:ss"), Now, Average, NowVol, Volume, Amount, TotalVol, TotalAmount);
        }

        /// <summary>
        /// Copies the price, time, current volume and day totals from another point. Volume and
        /// Amount keep their current values.
        /// </summary>
        public void SetValue(MTrendData dataModel)
        {
            if (dataModel == null)
            {
                return;
            }
            this.Now = dataModel.Now;
            this.Average = dataModel.Average;
            this.Date = dataModel.Date;
            this.NowVol = dataModel.NowVol;
            this.TotalVol = dataModel.TotalVol;
            this.TotalAmount = dataModel.TotalAmount;
        }

        /// <summary>
        /// Maps quote fields onto the point: fNow and fAverageprice to the prices, iTime through
        /// DateTimeUtil.GetDateTime to Date, lNowVolume to NowVol, and lVolume and fAmout to the
        /// day totals. Volume and Amount are left as they were.
        /// </summary>
        public void SetValue(SecQuote quoteData)
        {
            if (quoteData == null)
            {
                return;
            }

            this.Now = quoteData.fNow;
            this.Average = quoteData.fAverageprice;
            this.Date = DateTimeUtil.GetDateTime(quoteData.iTime);
            this.NowVol = quoteData.lNowVolume;
            this.TotalAmount = quoteData.fAmout;
            this.TotalVol = quoteData.lVolume;
        }
    }
}
