namespace LANBENOR.Model
{
    /// <summary>
    /// 体验产品的体验记录
    /// </summary>
    public class ProductTrialRecordsItem
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        public string secCode { get; set; }

        /// <summary>
        /// 证券名称
        /// </summary>
        public string secName { get; set; }

        /// <summary>
        /// 体验时间
        /// </summary>
        public string trialTime { get; set; }
    }
}
