/*
 * Maps integer codes for side, order type and order status to fixed Chinese display labels, and
 * every method returns its code-1 label for any code it does not list.
 */
namespace LANBENOR.Model
{
	public class CommonEnumUtils
	{

		public static string GetSide(int side)
		{
			return side switch
			{
				1 => "多", 
				2 => "空", 
				_ => "多", 
			};
		}

		public static string GetPositionSide(int side)
		{
			if (side == 1)
			{
				return "多";
			}
			if (side == 2)
			{
				return "空";
			}
			return "多";
		}

		public static string GetOrderType(int type)
		{
			return type switch
			{
				1 => "限价", 
				2 => "市价", 
				3 => "市价止损", 
				_ => "限价", 
			};
		}

		/// <summary>
		/// Codes 4, 7 and 11 have no entry, so GetOrderStatus(4) returns the code-1 label.
		/// </summary>
		public static string GetOrderStatus(int status)
		{
			return status switch
			{
				1 => "待报", 
				2 => "已提交", 
				3 => "部分成交", 
				5 => "已撤单", 
				6 => "已拒单", 
				8 => "正在撤销", 
				9 => "正在挂起", 
				10 => "已挂起", 
				12 => "已成交", 
				_ => "待报", 
			};
		}
	}
}
