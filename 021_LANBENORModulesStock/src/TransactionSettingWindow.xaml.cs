/*
 * Dialog that edits the transaction-queue setting as a unit type and an amount. The constructor
 * reads the stored setting from GlobalSettingsManager to preselect the list entry and the numeric
 * value. The two change handlers record the current choice in _type and _amount, and Save passes
 * them to UpdateTransQueueSetting.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// TransactionSettingWindow.xaml
    /// </summary>
    public partial class TransactionSettingWindow : AIWindow
    {
        /// <summary>
        /// Order matters: the constructor selects these entries by index 0 and 1 from the saved
        /// Remark.
        /// </summary>
        private List<string> _typeList = new List<string>
        {
            "手数",
            "金额"
        };

        private double _amount = 0;
        private string _type = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TransactionSettingWindow()
        {
            // Load Client Setting
            InitializeComponent();

            lb_type.ItemsSource = _typeList;

            var tMarketLevel2Setting = Singleton<GlobalSettingsManager>.Instance.GetTransQueueSetting();
            // An unknown Remark falls back to the first entry, as does a missing setting.
            if (tMarketLevel2Setting != null)
            {
                switch (tMarketLevel2Setting.Remark)
                {
                    case "手数":
                        lb_type.SelectedIndex = 0;
                        break;
                    case "金额":
                        lb_type.SelectedIndex = 1;
                        break;
                    default:
                        lb_type.SelectedIndex = 0;
                        break;
                }

                // A ParamValue that is not a decimal, such as an empty string, resets the amount
                // to 0. A missing setting leaves the control's own value.
                var isDecimal = decimal.TryParse(tMarketLevel2Setting.ParamValue, out decimal transQueueDecimal);
                if (isDecimal)
                {
                    this.Num_Amount.Value = transQueueDecimal;
                }
                else
                {
                    this.Num_Amount.Value = 0;
                }
            }
            else
            {
                lb_type.SelectedIndex = 0;
            }
        }

        private void NumericUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<decimal> e)
        {
            // The amount is kept as a double, so Save writes it with double.ToString: 1.5 is saved
            // as "1.5".
            _amount = (double)e.NewValue;
        }

        private void lb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems?.Count > 0)
            {
                var item = e.AddedItems[0];
                if (item != null)
                {
                    _type = item.ToString();
                }

                // An item other than the two list strings leaves the current suffix text
                // unchanged.
                switch (_type)
                {
                    case "手数":
                        this.tb_Suffix.Text = "手";
                        break;
                    case "金额":
                        this.tb_Suffix.Text = "万";
                        break;
                    default:
                        break;
                }
            }
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Btn_Save_Click(object sender, RoutedEventArgs e)
        {
            // The dialog closes with true even when saving fails; the failure is only logged with
            // the type and amount.
            if (!Singleton<GlobalSettingsManager>.Instance.UpdateTransQueueSetting(_type, _amount.ToString()))
            {
                LoggerHelper.Logger.Error($"[L2设置]：逐笔委托设置 【{_type}】-【{_amount}】失败！");
            }
            this.DialogResult = true;
        }
    }
}
