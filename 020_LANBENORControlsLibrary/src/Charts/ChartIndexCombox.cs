/*
 * Keeps the index-parameter drop-down hidden until it is shown, and Collapse closes any open list
 * before hiding the control.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 指标参数下拉框：只在需要它的指标下显示，切换指标时先收起
    /// </summary>
    public class ChartIndexCombox : ComboBox
    {
        public ChartIndexCombox()
        {
            Visibility = Visibility.Collapsed;
        }

        public void Collapse()
        {
            IsDropDownOpen = false;
            Visibility = Visibility.Collapsed;
        }
    }
}
