using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 每日复盘 model
    /// </summary>
    public class DailyLimitReviewModel
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 真实数据
        /// </summary>
        public List<DailyLimitReviewItem> data { get; set; }

        /// <summary>
        /// 承接返回消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 由接口返回的 JSON 文本解析出模型
        /// </summary>
        public DailyLimitReviewModel PareseModel(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DailyLimitReviewModel>(json);
        }
    }

    /// <summary>
    /// One limit-up stock in a daily review record, mapped from JSON by property name, so renaming
    /// a property breaks the mapping.
    /// </summary>
    public class DailyLimitReviewItem
    {
        /// <summary>
        /// 股票id
        /// </summary>
        public string dtSecCode { get; set; }

        /// <summary>
        /// 首次涨停时间
        /// </summary>
        public string firstLimitUpTime { get; set; }

        /// <summary>
        /// 最后涨停时间
        /// </summary>
        public string lastLimitUpTime { get; set; }

        /// <summary>
        /// 开板次数
        /// </summary>
        public string openLimitNum { get; set; }

        /// <summary>
        /// 涨停天数和时间描述
        /// </summary>
        public string limitHourMinute { get; set; }

        /// <summary>
        /// 当日涨跌幅
        /// </summary>
        public double limitUpRatio { get; set; }

        /// <summary>
        /// 次日涨跌幅
        /// </summary>
        public double nextChangePercentRatio { get; set; }

        /// <summary>
        /// 股票当日概念标签
        /// </summary>
        public List<string> stockDraughtNameList { get; set; }

        /// <summary>
        /// 股票涨停原因
        /// </summary>
        public string stockLimitUpInfo { get; set; }

        /// <summary>
        /// 涨停日期
        /// </summary>
        public string tradeDate { get; set; }

        /// <summary>
        /// No description is given for this field; it is filled by the JSON mapping alongside
        /// stockLimitUpInfo.
        /// </summary>
        public string reason { get; set; }
    }
}
