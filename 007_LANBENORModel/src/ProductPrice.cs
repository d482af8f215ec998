/*
 * Carries one price option of a product: a price config id and names, an integer Price with its
 * Currency, an activity price with start and end held as untyped objects, and integer flags for
 * showing, sort order and recommendation.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 产品售价
    /// </summary>
    public class ProductPrice
    {
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public int PriceConfigId { get; set; }
        public string PriceConfigName { get; set; }
        public string PriceConfigNewName { get; set; }
        public int Price { get; set; }
        public string Currency { get; set; }
        public string ActivityPrice { get; set; }
        public object ActivityStartTime { get; set; }
        public object ActivityEndTime { get; set; }
        public int IsShow { get; set; }
        public string CalcPrice { get; set; }
        public int Sort { get; set; }
        public int IsRecommend { get; set; }
        public object RecommendTag { get; set; }
    }
}
