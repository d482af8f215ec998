/*
 * Code-behind for a WPF tooltip control that shows one VolumnChartToolTipModel. The Data
 * dependency property holds the model, and each change to it is copied into DataContext so the
 * XAML bindings see the current model.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// VolumnChartToolTip.xaml 的交互逻辑
    /// </summary>
    public partial class VolumnChartToolTip : UserControl
    {
        /// <summary>
        /// 构造，默认显示数据
        /// </summary>
        public VolumnChartToolTip()
        {
            InitializeComponent();
            // With no model given, Data returns the metadata default, a VolumnChartToolTipModel
            // built with 0; that single default instance is shared by every control that never
            // sets Data.
            this.DataContext = Data;
        }

        /// <summary>
        /// 构造，显示指定数据
        /// </summary>
        /// <param name="model">数据</param>
        public VolumnChartToolTip(VolumnChartToolTipModel model)
        {
            InitializeComponent();
            Data = model;
            this.DataContext = Data;
        }

        /// <summary>
        /// 定义一个依赖款属性。当figure时，得到当前数据
        /// </summary>
        public static readonly DependencyProperty DataProperty =
                   DependencyProperty.Register(
                       "Data",
                       typeof(VolumnChartToolTipModel),
                       typeof(VolumnChartToolTip),
                       new PropertyMetadata(new VolumnChartToolTipModel(0), new PropertyChangedCallback(OnDataChanged))
                   );

        /// <summary>
        /// volumn数据
        /// </summary>
        public VolumnChartToolTipModel Data
        {
            get { return (VolumnChartToolTipModel)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        /// <summary>
        /// 改变数据
        /// </summary>
        /// <param name="d">依赖对象</param>
        /// <param name="e">变更参数</param>
        private static void OnDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            VolumnChartToolTip control = d as VolumnChartToolTip;

            // The callback is static, so the control is recovered from d; an owner of any other
            // type is ignored.
            if (control is null) { return; }
            control.DataContext = control.Data;
        }
    }
}
