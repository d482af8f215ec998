namespace LANBENOR.Model
{
	public enum E_IPS_STYLE
	{
        /// <summary>
        /// Zero is a real style here, so an unset field reads as scalping, not as empty.
        /// </summary>
        E_IPS_SCALPING = 0,
		/// <summary>
		/// 短线
		/// </summary>
		E_IPS_SHORT = 1, 
		/// <summary>
		/// 中线
		/// </summary>
		E_IPS_MIDDLE = 2,
		/// <summary>
		/// 长线
		/// </summary>
		E_IPS_LONG = 3
	}
}
