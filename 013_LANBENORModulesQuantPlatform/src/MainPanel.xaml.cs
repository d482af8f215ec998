/*
 * Hosts the quant platform module, whose strategy menu, code editor, back-test panel and result
 * view are laid out in QuantTab. The constructor starts the quant service and wires the panel
 * events, and the first Loaded event offers an install window when Python or its library is
 * missing. Checking a strategy loads it into the editor and the back-test panel. Picking a
 * back-test result goes through HandleBackResult, which either shows tab 0 with the result or
 * stays on tab 1. When the running window closes, the result view gets focus once if
 * HandleBackResult asked for it.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.QuantPlatform
{
    public partial class MainPanel : AIModuleBase
    {
        public MainPanel(ModuleIdEnum moduleId,string windowId) : base(moduleId)
        {
            InitializeComponent();
            this.SetSingletonID(windowId);
            QuantStrategyManager.StartService();
            QuantStrategyManager.HasInstallPython();
            // Loaded can fire again when the control is re-added to the visual tree, so
            // checkInstallQuant limits the install check to the first time.
            this.Loaded += (e, arg) =>
            {
                if (checkInstallQuant)
                {
                    // Shows the modal install window when either the Python check or the Python
                    // library check fails. The check is not repeated after the window closes.
                    if (!QuantStrategyManager.HasInstallPython() || !QuantStrategyManager.HasInstallPythonLib())
                    {
                        var window = new QuantInstallWindow();
                        window.Closed += (s, a) =>
                        {
                        };
                        window.ShowDialog();
                    }
                    checkInstallQuant = false;
                }
            };
            /*
             * 回测历史相关操作
             */
            // Tab 默认置顶回测窗口
            QuantTab.SelectedIndex = 1;
            // 回测引擎被点击
            StrategyMenu.OnChecked -= this.OnBackTestStrategyChecked;
            // Removing each handler before adding it keeps exactly one subscription, even if this
            // wiring runs twice on the same controls.
            StrategyMenu.OnChecked += this.OnBackTestStrategyChecked;
            BackTest.ResultSelected -= this.OnResultSelected;
            BackTest.ResultSelected += this.OnResultSelected;
            // 点击运行按钮
            BackTest.BeforeStart -= this.OnBackTestBeforeStart;
            BackTest.BeforeStart += this.OnBackTestBeforeStart;
            BackTest.OnRunningWindowAfterClose -= this.OnRunningWindowAfterClose;
            BackTest.OnRunningWindowAfterClose += this.OnRunningWindowAfterClose;
            /*
             * 回测历史相关操作 结束线
             */
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the Loaded handler sees true on
        /// its first call.
        /// </summary>
        private bool checkInstallQuant = true;
        /// <summary>
        /// A null result hides the result tab and returns to tab 1. Otherwise the result is always
        /// passed to StrategyResults. changeToProfitTab then chooses between tab 0, which also arms
        /// a one-time focus, and staying on tab 1.
        /// </summary>
        public void HandleBackResult(BackResult backResult, bool changeToProfitTab = true)
        {
            if (backResult == null)
            {
                ResultTabItem.Visibility = Visibility.Collapsed;
                this.QuantTab.SelectedIndex = 1;
            }
            else
            {
                ResultTabItem.Visibility = Visibility.Visible;
                if (changeToProfitTab)
                {
                    StrategyResults.HandleBackResult(backResult);
                    this.QuantTab.SelectedIndex = 0;
                    _needSetFocus = true;
                }
                else
                {
                    StrategyResults.HandleBackResult(backResult);
                    this.QuantTab.SelectedIndex = 1;
                }
            }
        }

        #region 回测操作
        /// <summary>
        /// Set when HandleBackResult moves to tab 0. OnRunningWindowAfterClose consumes and clears
        /// it, so focus moves at most once per result.
        /// </summary>
        private bool _needSetFocus;
        private void OnRunningWindowAfterClose()
        {
            if (_needSetFocus)
            {
                _needSetFocus = false;
                StrategyResults.SetFocus();
            }
        }
        /// <summary>
        /// A null model clears the editor path, the label and the back-test panel. A model without
        /// an Id still opens its file but clears the back-test panel. Only a model with an Id
        /// creates a strategy through QuantStrategyManager.
        /// </summary>
        private void OnBackTestStrategyChecked(StrategyTreeNodeModel model)
        {
            if (model == null)
            {
                StrategyEditor.FileName = String.Empty;
                TxtPathName.Text = String.Empty;
                BackTest.SetData(null);
                return;
            }
            StrategyEditor.FileName = model.FilePath;
            TxtPathName.Text = model.Name;
            if (model.Id == null)
            {
                BackTest.SetData(null);
                return;
            }
            var strategy = QuantStrategyManager.CreateStrategy(model.Id, model.Name, model.FilePath);
            BackTest.SetData(strategy);
        }
        private void OnBackTestBeforeStart(object sender, GenericRoutedEventArgs<object> e)
        {
            // Saves the editor contents to its current FileName before each run starts.
            StrategyEditor.Save(StrategyEditor.FileName);
        }
        #endregion
        private void OnResultSelected(object sender, GenericRoutedEventArgs<MHistoryBackTestResult> e)
        {
            // A null Value yields a null result and a true flag, so HandleBackResult takes its
            // hide branch.
            HandleBackResult(e?.Value?.Result, e.Value == null || e.Value.ChangeToProfitTab);
        }

        #region 消息处理相关
        /// <summary>
        /// 处理消息，由子类重写
        /// </summary>
        /// <param name="msg"></param>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }
        #endregion

        #region 模块ui操作及Tab切换
        /// <summary>
        /// The tab is matched by its header text, so renaming the "编辑模式" header changes which tab
        /// shows EditSwitch. Every other tab, and no selection, shows BackTest instead.
        /// </summary>
        private void QuantTab_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItem = QuantTab.SelectedItem as TabItem;
            if (selectedItem != null && selectedItem.Header.ToString() == "编辑模式")
            {
                EditSwitch.Visibility = Visibility.Visible;
                BackTest.Visibility = Visibility.Collapsed;
            }
            else
            {
                EditSwitch.Visibility = Visibility.Collapsed;
                BackTest.Visibility = Visibility.Visible;
            }
        }
        #endregion

        /// <summary>
        /// Lets the user open the install window at any time, unlike the one-time check on Loaded.
        /// </summary>
        private void QuantCoreInstallationState_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var window = new QuantInstallWindow();
            window.Closed += (s, a) =>
            {
            };
            window.ShowDialog();
        }

        /// <summary>
        /// 按钮菜单 start
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodeMoreButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the menu on a normal click, anchored to the button.
            CodeMoreButtonContextMenu.PlacementTarget = CodeMoreButton;
            CodeMoreButtonContextMenu.IsOpen = true;
        }
     
        private void CodeMoreButtonContextMenu_OnClosed(object sender, EventArgs e)
        {
            // Clears the button's ContextMenu property once the menu closes, so the menu is not
            // left attached to the button.
            CodeMoreButton.ContextMenu = null;
        }

        private void MenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            // The clicked item's Name is the export key passed to StrategyResults.ExportResult, so
            // each menu item's name selects what is exported.
            if (sender is MenuItem menuItem && menuItem != null)
            {
                StrategyResults.ExportResult(menuItem.Name);
            }
        }

        /// <summary>
        /// 按钮菜单 end
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
    }
}
