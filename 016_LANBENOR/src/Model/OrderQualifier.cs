namespace LANBENOR.Model
{
    /// <summary>
    ///  交易委托数量属性。
    /// </summary>
	public enum OrderQualifier
	{
        /// <summary>
        /// 未知。
        /// </summary>
        OrderQualifier_Unknown = 0,

        /// <summary>
        /// 对方最优价格。
        /// <para>（内部用）Best offer for suspending，OTC。</para>
        /// </summary>
        OrderQualifier_BOC = 1,

		/// <summary>
        /// 己方最优价格。
        /// <para>（内部用）Best offer for opening，OTC。</para>
		/// </summary>
        OrderQualifier_BOP = 2,
        
        /// <summary>
        /// 最优5档剩余撤销。
        /// <para>（内部用，原BAT）Best offer, otherwise turn to cancel，OTC。</para>
        /// </summary>
        OrderQualifier_B5TC = 3,

		/// <summary>
		/// 最优5档剩余转限价。
		/// <para>Best 5-level otherwise turn to limit，OTC，</para>
		/// </summary>
        OrderQualifier_B5TL = 4,
	}
}
