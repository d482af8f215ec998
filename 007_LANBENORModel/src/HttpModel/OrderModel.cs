/*
 * Wraps an integer code together with one OrderData payload.
 */
namespace LANBENOR.Model.HttpModel
{
    public class OrderModel
	{
		public int code { get; set; }
		
		public OrderData data { get; set; }
	}
}
