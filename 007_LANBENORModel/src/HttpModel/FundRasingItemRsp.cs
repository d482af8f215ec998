/*
 * Holds one fundraising item from deserialized response data. Dates stay as strings, and money
 * amounts are nullable doubles.
 */
namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// 发行项信息
    /// </summary>
    public class FundRasingItemRsp
    {
        public string fundraisedate { get; set; }
        
        public string noticedate { get; set; }
        
        /// <summary>
        /// 0 询价，1 定价，2 竞价
        /// </summary>
        public string fundraiseway { get; set; }
        
        /// <summary>
        /// This is null when the source omits the value, so callers must check it before doing
        /// arithmetic.
        /// </summary>
        public double? investplans { get; set; }
        
        public string projectname { get; set; }
        
        public double? raisefundsplans { get; set; }
        
        public double? raisefunds { get; set; }
        
        public string consttructperiod { get; set; }
        
        public string projectprodesc { get; set; }

    }
}
