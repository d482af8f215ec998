using System.Windows;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    #region 买卖点
    /// <summary>
    /// 买卖点提示类
    /// </summary>
    public class BuySellPoints
    {
        /// <summary>
        /// 点击点
        /// </summary>
        public Point CurPoint { get; set; }

        /// <summary>
        /// 点击类型
        /// </summary>
        public string CurType { get; set; }
    }
    #endregion
}
