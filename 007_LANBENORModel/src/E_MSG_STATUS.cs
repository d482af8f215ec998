namespace LANBENOR.Model
{
    /// <summary>
    /// 信息状态
    /// </summary>
	public enum E_MSG_STATUS
	{
		/// <summary>
		/// Zero is normal, so an unset status never reads as deleted.
		/// </summary>
		E_MS_NORMAL = 0,
		E_MS_DELETED = 1
	}
}
