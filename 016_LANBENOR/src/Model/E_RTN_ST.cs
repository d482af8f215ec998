namespace LANBENOR.Model
{
    /// <summary>
    /// 返回值。
    /// </summary>
    public enum E_RTN_ST
    {
        /// <summary>
        /// 成功
        /// </summary>
        E_SUCESS = 0,

        /// <summary>
        /// 失败封包有误
        /// </summary>
        E_BROKEN
    }
}
