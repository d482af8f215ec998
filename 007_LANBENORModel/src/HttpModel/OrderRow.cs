/*
 * Plain data holder for one order record, with no behaviour of its own. Its scalar fields are
 * strings or nullable ints, so missing numbers stay null, and it nests lists of ActionsItem and
 * OrderDetailListDtosItem.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class OrderRow
	{
		public string orderId { get; set; }
		public int? applicationId { get; set; }
		public int? userId { get; set; }
		public string subjectTitle { get; set; }
		public int? totalMoney { get; set; }
		public int? orderAmount { get; set; }
		public string payTime { get; set; }
		public string createTime { get; set; }
		public string updatetime { get; set; }
		public string refundApplyDate { get; set; }
		public string refundTime { get; set; }
		/// <summary>
		/// refundAmount is text, while totalMoney and orderAmount are nullable ints, so comparing
		/// them needs parsing.
		/// </summary>
		public string refundAmount { get; set; }
		public string refundId { get; set; }
		public int? payChannel { get; set; }
		public int? status { get; set; }
		public string upgradeId { get; set; }
		public string hasUseCoupon { get; set; }
		public int? remainTime { get; set; }
		public string statusName { get; set; }
		public int? checkStatus { get; set; }
		public int? orderType { get; set; }
		public string remark { get; set; }
		public string clientorderuuid { get; set; }
		public int? onlineType { get; set; }
		public string billStatus { get; set; }
		public string isOldOrder { get; set; }
		public int? beforRefundStatus { get; set; }
		public string refundWay { get; set; }
		public List<ActionsItem> actions { get; set; }
		/// <summary>
		/// Neither list is initialised here, so each stays null unless it is assigned.
		/// </summary>
		public List<OrderDetailListDtosItem> orderDetailListDtos { get; set; }
	}
}
