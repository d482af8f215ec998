namespace LANBENOR.Model
{
    /// <summary>
    /// 信息状态
    /// </summary>
	public enum E_MSG_STAT
	{
		/// <summary>
		/// Zero is received and 1 is opened, so an unset value reads as received.
		/// </summary>
		E_STAT_RECIEVE_OK = 0,
		E_STAT_OPEN = 1
	}
}
