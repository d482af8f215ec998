/*
 * A radio button that carries two display strings, CapitalValue and YzCapitalValue, as dependency
 * properties that templates can bind to, and both start as "--". The Set methods turn a float into
 * text with two decimals, and SetEmptyCapital puts "--" back into CapitalValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 资金指数单选按钮
    /// </summary>
    public class CapitalRadioButton : RadioButton
    {
        public static readonly DependencyProperty CapitalValueProperty =
            DependencyProperty.Register("CapitalValue", typeof(string), typeof(CapitalRadioButton), new PropertyMetadata("--"));

        public static readonly DependencyProperty YzCapitalValueProperty =
            DependencyProperty.Register("YzCapitalValue", typeof(string), typeof(CapitalRadioButton), new PropertyMetadata("--"));

        /// <summary>
        /// 资金值（显示文字）
        /// </summary>
        public string CapitalValue
        {
            get { return (string)GetValue(CapitalValueProperty); }
            set { SetValue(CapitalValueProperty, value); }
        }

        /// <summary>
        /// 游资资金值（显示文字）
        /// </summary>
        public string YzCapitalValue
        {
            get { return (string)GetValue(YzCapitalValueProperty); }
            set { SetValue(YzCapitalValueProperty, value); }
        }

        public void SetCapitalValue(float value)
        {
            // Format "0.00" always shows two decimals, so 3.5f becomes "3.50". The decimal
            // separator follows the current culture.
            CapitalValue = value.ToString("0.00");
        }

        public void SetYzCapitalValue(float value)
        {
            YzCapitalValue = value.ToString("0.00");
        }

        /// <summary>
        /// 无数据时显示 "--"
        /// </summary>
        public void SetEmptyCapital()
        {
            CapitalValue = "--";
        }
    }
}
