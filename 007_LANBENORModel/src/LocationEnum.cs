namespace LANBENOR.Model
{
    /// <summary>
    /// 位置
    /// </summary>
    public enum LocationEnum
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 定位左
        /// </summary>
        Left,
        /// <summary>
        /// 定位右
        /// </summary>
        Right,
        /// <summary>
        /// 定位中
        /// </summary>
        Center,
        /// <summary>
        /// 自定义
        /// </summary>
        Custom = 9//手势键盘自定义布局，不占用个数
    }
}
