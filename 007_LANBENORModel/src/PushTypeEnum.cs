namespace LANBENOR.Model
{
    /// <summary>
    /// 推送类型
    /// C端类型基础下面在做细分
    /// </summary>
    public enum PUSHTYPE
    {
        /// <summary>
        /// D推
        /// </summary>
        CPUSH = 1,

        /// <summary>
        /// 好友推送
        /// </summary>
        GPUSH = 2,

        /// <summary>
        /// P推
        /// </summary>
        PPUSH = 4
    }
}
