namespace LANBENOR.Model
{
    /// <summary>
    /// The values start at 1, so a default of 0 holds no background type.
    /// </summary>
    public enum E_IPS_BACKGROUND_TYPE
    {
		/// <summary>
		/// 技术面
		/// </summary>
		E_IBT_TECH = 1,
		/// <summary>
		/// 基本面
		/// </summary>
		E_IBT_BASIC = 2,
		/// <summary>
		/// 消息面
		/// </summary>
		E_IBT_MESSAGE = 3
    }
}
