/*
 * Plain data holder for one entry of OrderRow.orderDetailListDtos. Its text fields are strings and
 * its numeric fields are nullable ints, so an absent number stays null instead of becoming zero.
 */
namespace LANBENOR.Model.HttpModel
{
    public class OrderDetailListDtosItem
	{
		public int? id { get; set; }
		public string orderId { get; set; }
		public string createTime { get; set; }
		public string updatetime { get; set; }
		public string productId { get; set; }
		public string advisorId { get; set; }
		public string headimage { get; set; }
		public int? priceConfig { get; set; }
		public int? num { get; set; }
		public string source { get; set; }
		public string remark { get; set; }
		public int? gift { get; set; }
		public int? price { get; set; }
		public string isCustom { get; set; }
		public string isRenew { get; set; }
		public string riskGrade { get; set; }
	}
}
