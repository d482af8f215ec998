namespace LANBENOR.Model
{
    /// <summary>
    /// 交易委托时间属性。
    /// <para>约定：缺省当GTD处理。</para>
    /// </summary>
	public enum OrderDuration
	{
        /// <summary>
        /// 未知。
        /// </summary>
        OrderDuration_Unknown = 0,

        /// <summary>
        /// 无条件立即成交否则撤销。
        /// <para>（内部用）Fill and Kill，Aggressive。</para>
        /// </summary>
        OrderDuration_FAK = 1,

		/// <summary>
		/// 无条件全部成交否则撤销。
        /// <para>（内部用）Fill or Kill，Aggressive。</para>
		/// </summary>
        OrderDuration_FOK = 2,

		/// <summary>
		/// 当日有效。
		/// <para>（原DAY）Good for day order，Passive</para>
		/// </summary>
        OrderDuration_GFD = 3,

		/// <summary>
		/// 本节有效。
		/// <para>Good for session，Passive。</para>
		/// </summary>
        OrderDuration_GFS = 4,

		/// <summary>
		/// 指定有效期。
		/// <para>Good for date，Passive。</para>
		/// </summary>
        OrderDuration_GTD = 5,

		/// <summary>
		/// 撤销之前有效。
		/// <para>（原GTC）Good till cancel，Passive。</para>
		/// </summary>
        OrderDuration_GTC = 6,

		/// <summary>
		/// 集合竞价有效。
		/// <para>Good for auction，Passive。</para>
		/// </summary>
        OrderDuration_GFA = 7,
	}
}
