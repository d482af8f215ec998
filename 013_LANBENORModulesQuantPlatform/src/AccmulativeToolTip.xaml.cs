/*
 * A WPF user control whose only code-behind addition is a TipMinWidth dependency property, a
 * double defaulting to NaN.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// AccmulativeToolTip.xaml 的交互逻辑
    /// </summary>
    public partial class AccmulativeToolTip : UserControl
    {
        #region 依赖属性

        /// <summary>
        /// 提示版的最小宽度
        /// </summary>
        public static readonly DependencyProperty TipMinWidthProperty = DependencyProperty.Register
            ("TipMinWidth", typeof(double), typeof(AccmulativeToolTip), new PropertyMetadata(double.NaN));

        /// <summary>
        /// WPF sets this property from XAML and bindings by calling SetValue directly, skipping
        /// this wrapper, so keep extra logic out of it.
        /// </summary>
        public double TipMinWidth
        {
            get { return (double)GetValue(TipMinWidthProperty); }
            set { SetValue(TipMinWidthProperty, value); }
        }



        #endregion


        public AccmulativeToolTip()
        {
            InitializeComponent();
        }
    }
}
