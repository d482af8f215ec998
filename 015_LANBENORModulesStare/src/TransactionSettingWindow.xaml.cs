/*
 * A pop-up window of checkboxes that chooses which E_MONITOR_TYPE values are on for the
 * transaction detail list, kept in GlobalSettingsManager as text such as "3,7,", each value's
 * number followed by a comma. On Loaded it reads that text, or the eight-type default list when
 * none is stored, and checks each checkbox in PanelLayout whose Tag parses to a chosen type.
 * CheckPromptChange rewrites the whole setting from the checked boxes, and the default button
 * writes the default list back. The window closes itself when it loses focus, and collapses its
 * settings rows when the quote level is NoLevel.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;


namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// TransactionSettingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TransactionSettingWindow : AIWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Set once Closing fires, so the Deactivated handler does not call Close again on a window
        /// that is already closing, which WPF does not allow.
        /// </summary>
        private bool _isCloseWindow = false;
        /// <summary>
        /// Filled only on Loaded from the stored setting and used only to set each checkbox's
        /// initial state.
        /// </summary>
        private List<E_MONITOR_TYPE> _typeInfo = new List<E_MONITOR_TYPE>();
        private Visibility _settingVisibility;
        public Visibility SettingVisibility
        {
            get { return _settingVisibility; }
            set
            {
                _settingVisibility = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Default selection used when no setting is stored and by the default button; its order
        /// fixes the order of numbers in the default text.
        /// </summary>
        private readonly List<E_MONITOR_TYPE> _defaultSettingList = new List<E_MONITOR_TYPE>()
        {
             E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_DOWN        /**< 价格下跌 */
            ,E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_PRONE       /**< 价格拉倒 */
            ,E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_UP          /**< 价格上涨 */
            ,E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_SIKOBARI    /**< 价格杀跌 */
            ,E_MONITOR_TYPE.MONITOR_TYPE_XG_VIG_ADD           /**< 接柜增仓 */
            ,E_MONITOR_TYPE.MONITOR_TYPE_XG_VIG_DEL           /**< 闪退减仓 */
            ,E_MONITOR_TYPE.MONITOR_TYPE_XG_VIGOROUS_ADD      /**< 激情增仓 */
            ,E_MONITOR_TYPE.MONITOR_TYPE_XG_VIGOROUS_DEL      /**< 砍仓 */
        };

        public TransactionSettingWindow()
        {
            InitializeComponent();

            Deactivated += TransactionSettingWindow_Deactivated;
            Closing += TransactionSettingWindow_Closing;
            Loaded += TransactionSettingWindow_Loaded;
            DataContext = this;
        }

        private void TransactionSettingWindow_Loaded(object sender, RoutedEventArgs e)
        {

            // Without a quote level, the settings row and button row shrink to zero height and the
            // window to 100 units high.
            if (DataCenterContext.QuoteLevel == QuoteLevel.NoLevel)
            {
                SettingVisibility = Visibility.Collapsed;
                PanelRow.Height = new GridLength(0, GridUnitType.Pixel);
                BtnPanel.Height = new GridLength(0, GridUnitType.Pixel);
                Height = 100;
            }
            else
            {
                SettingVisibility = Visibility.Visible;
            }
            var typeStr = Singleton<GlobalSettingsManager>.Instance.GetTransactionDetailSetting();
            // Only a null setting falls back to the defaults; an empty string is kept and leaves
            // every box unchecked, which is what CheckPromptChange stores when all boxes are
            // cleared.
            if (typeStr == null)
            {
                _typeInfo = new List<E_MONITOR_TYPE>(_defaultSettingList);
            }
            else
            {
                _typeInfo.Clear();
                // Stored text ends with a comma, so Split yields a trailing empty entry that is
                // skipped below: "3,7," gives "3", "7" and "", so two types. Enum.Parse accepts a
                // number or a member name and throws on text that is neither.
                var typeStrList = typeStr.Split(',');
                for (int i = 0; i < typeStrList.Length; i++)
                {
                    if (!string.IsNullOrEmpty(typeStrList[i]))
                    {
                        E_MONITOR_TYPE type = (E_MONITOR_TYPE)Enum.Parse(typeof(E_MONITOR_TYPE), typeStrList[i]);
                        _typeInfo.Add(type);
                    }
                }
            }
            
            // Each checkbox's Tag must hold an E_MONITOR_TYPE name or number; boxes whose type is
            // not in the setting are unchecked, so after loading the checked state matches the
            // setting.
            foreach (var item in VisualTreeOper.GetLogicChildObjects<CheckBox>(PanelLayout))
            {
                var type = (E_MONITOR_TYPE)Enum.Parse(typeof(E_MONITOR_TYPE), item.Tag.ToString());
                if (_typeInfo.Contains(type))
                {
                    item.IsChecked = true;
                }
                else
                {
                    item.IsChecked = false;
                }
            }
        }

        private void TransactionSettingWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _isCloseWindow = true;
        }

        private void TransactionSettingWindow_Deactivated(object sender, EventArgs e)
        {
            // Losing focus closes the window, so it disappears as soon as the user clicks
            // elsewhere.
            if (!_isCloseWindow)
            {
                Close();
            }
        }
        /// <summary>
        /// 恢复默认选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultButton_OnClick(object sender, RoutedEventArgs e)
        {
            var intentionStr = Singleton<GlobalSettingsManager>.Instance.GetTransactionDetailSetting();
            var strType = string.Empty;
            // Builds the default text in the same form CheckPromptChange writes: the number of
            // each default type followed by a comma.
            _defaultSettingList.ForEach(x => { strType += (int)x + ","; });
            // When the stored text already equals the default text, neither the checkboxes nor the
            // setting are touched.
            if (intentionStr == strType)
            {
                return;
            }
            foreach (var item in VisualTreeOper.GetLogicChildObjects<CheckBox>(PanelLayout))
            {
                item.IsChecked = true;
            }
            Singleton<GlobalSettingsManager>.Instance.UpdateTransactionDetailSetting(strType);
        }

        /// <summary>
        /// 选择意向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckPromptChange(object sender, RoutedEventArgs e)
        {
            var checkList = VisualTreeOper.GetLogicChildObjects<CheckBox>(PanelLayout);
            string settingValue = string.Empty;
            // Boxes are read in PanelLayout's order, so the stored text follows the panel's order,
            // not the enum's; with no box checked the setting becomes an empty string.
            foreach (var item in checkList)
            {
                if (item.IsChecked == true)
                {
                    var type = (E_MONITOR_TYPE)Enum.Parse(typeof(E_MONITOR_TYPE), item.Tag.ToString());
                    settingValue += (int)type + ",";
                }
            }
            Singleton<GlobalSettingsManager>.Instance.UpdateTransactionDetailSetting(settingValue);
        }

        #region 数据双向绑定机制
        /// <summary>
        /// 实现INotifyPropertyChanged接口
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the SettingVisibility setter
        /// raises PropertyChanged for "SettingVisibility" without passing the name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
