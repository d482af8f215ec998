namespace LANBENOR.Model
{
    /// <summary>
    /// 体验产品
    /// </summary>
    public class ProductTrialDataItem
    {
        /// <summary>
        /// 产品id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 产品code
        /// </summary>
        public string productCode { get; set; }

        /// <summary>
        /// 体验次数
        /// </summary>
        public int times { get; set; }
    }
}
