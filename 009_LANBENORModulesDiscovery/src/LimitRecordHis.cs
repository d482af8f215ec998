/*
 * One row in the surge-record list. It implements IStock so it can sit in a stock list, and
 * ToString gives the text the row displays.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 拉升记录列表的一行：每只个股只保留最近一次推送
    /// </summary>
    public class LimitRecordHis : ViewModelBase, IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        public string SecCode { get; set; }

        public string StockName { get; set; }

        /// <summary>推送时间 HHmmssfff</summary>
        public int PushTime { get; set; }

        public string Profit { get; set; }

        public string TradeDate { get; set; }

        /// <summary>首个概念名</summary>
        public string AdditionalTag { get; set; }

        /// <summary>关联信息的标签列表（联动时转成 BelongRecordHis）</summary>
        public object vTagInfos { get; set; }

        public LimitDeduceEnum RecordType { get; set; }

        /// <summary>推送记录的首条关联信息</summary>
        public object TopLimit { get; set; }

        /// <summary>列表里的一行（列表无模板）：推送时刻 HH:mm、名称、首个概念、推送后收益</summary>
        public override string ToString()
        {
            // The time is padded to nine digits so an hour before ten keeps its leading zero. For
            // example, 93015123 becomes "093015123", so the text starts with "09:30".
            string time = PushTime.ToString().PadLeft(9, '0');
            return time.Substring(0, 2) + ":" + time.Substring(2, 2) + " " + StockName + " " + AdditionalTag + " " + Profit;
        }
    }
}
