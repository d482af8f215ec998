/*
 * Holds optional backtest settings and turns them into command-line tokens for a strategy script.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.QuantCore
{
    /// <summary>
    /// 策略运行所需参数
    /// </summary>
    public class StrategyRunParams
    {
        #region Property

        private DateTime? startTime;
        /// <summary>
        /// 策略开始时间
        /// </summary>
        public DateTime? StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }

        private DateTime? endTime;
        /// <summary>
        /// 策略结束时间
        /// </summary>
        public DateTime? EndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }

        private decimal? initialCash;
        /// <summary>
        /// 策略初始化资金
        /// </summary>
        public decimal? InitialCash
        {
            get { return this.initialCash; }
            set { this.initialCash = value; }
        }
        #endregion

        /// <summary>
        /// 格式化
        /// </summary>
        public List<string> FormatParams()
        {
            var list = new List<string>();
            // Each value that is set adds a flag token and then a value token, in the fixed order
            // start, end, cash; an instance with nothing set gives an empty list.
            if (this.StartTime.HasValue)
            {
                list.Add("--start-time");
                // The format puts a space between the date and a 24-hour time with seconds, so
                // this value token contains a space.
                list.Add(this.StartTime.Value.ToString("yyyy-MM-dd HH:mm:ss") ?? string.Empty);
            }

            if (this.EndTime.HasValue)
            {
                list.Add("--end-time");
                list.Add(this.EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss") ?? string.Empty);
            }

            if (this.InitialCash.HasValue)
            {
                list.Add("--initial-cash");
                // Interpolating a decimal uses the current culture, so the decimal separator
                // follows the machine's locale.
                list.Add($"{this.InitialCash}");
            }

            return list;
        }
    }
}
