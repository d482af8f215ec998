namespace LANBENOR.Model
{
	public enum E_MONITOR_COLOR
	{
		/// <summary>
		/// Each color value equals the alert_type it is shown for, so casting between them keeps
		/// the number.
		/// </summary>
		E_MONITOR_COLOR_RED = 1, //对应的是alert_type为1 （直接操作）的显示的图片，买点
		E_MONITOR_COLOR_GREEN = 2, //对应的是alert_type为2 （风控）的显示的图片，卖点
		E_MONITOR_COLOR_ORANGE = 3 //对应的是alert_type为3 的显示的图片，资讯
	}

}
