/*
 * A modal dialog that names a strategy and saves it through the shared StrategyViewModel, either
 * adding it to the user's strategies (Add) or renaming an existing one (Modify). The constructor
 * fills the title, hint and name box from the command and the strategy. Save checks the trimmed
 * name, writes it into the passed strategy object, calls the matching view model method, reports
 * the outcome and closes the dialog.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// StrategyInfoWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StrategyInfoWindow : AIWindow
    {
        #region 变量

        /// <summary>
        /// 条件
        /// </summary>
        private TSelectionStockStrategy _strategy;

        /// <summary>
        /// 操作类型
        /// </summary>
        private CommandEnum _command;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strategy"></param>
        /// <param name="command"></param>
        public StrategyInfoWindow(TSelectionStockStrategy strategy, CommandEnum command)
        {
            InitializeComponent();
            // Owning the dialog by the main window keeps it above that window.
            this.Owner = WindowControler.MainWindow;
            this.DataContext = this;

            _strategy = strategy;
            _command = command;
            this.Title = command == CommandEnum.Add ? "添加收藏" : "修改名称";
            txtRemark.Text = command == CommandEnum.Add ? "收藏该策略至我的选股方法" : "修改我的选股方法名称";
            // The strategy must be non-null, because its Name is read here. The caret is placed
            // after the existing name and the box takes focus, ready for editing.
            txtName.Text = strategy.Name;
            txtName.SelectionStart = txtName.Text.Length;
            txtName.Focus();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 点击取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 点击确定保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Save_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Every check uses the trimmed text, so a name made only of spaces is rejected.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageLightDialog.ShowTip("名称不可为空！", "提示");
                return;
            }

            // The limit applies to LengthEx of the trimmed name, not to string.Length.
            if (txtName.Text.Trim().LengthEx() > 24)
            {
                MessageLightDialog.ShowTip("名称不能超过12个汉字！", "提示");
                return;
            }

            // The name must be unique among the user's strategies, but the strategy itself is
            // excluded by ID, so keeping the same name while modifying passes.
            var temp = Singleton<StrategyViewModel>.Instance.MyStrategys.FirstOrDefault(x => x.Name == txtName.Text.Trim() && x.ID != _strategy.ID);
            if (temp != null)
            {
                MessageLightDialog.ShowTip("当前名称已存在！", "提示");
                return;
            }
            // The passed object is changed in place before saving, so the caller's instance keeps
            // the new name even if the save returns false.
            _strategy.Name = txtName.Text.Trim();

            bool result = false;
            // A command other than Add or Modify leaves result false and reports failure.
            switch (_command)
            {
                case CommandEnum.Add:
                    result = Singleton<StrategyViewModel>.Instance.AddMyStrategy(_strategy);
                    break;
                case CommandEnum.Modify:
                    result = Singleton<StrategyViewModel>.Instance.ModifyMyStrategy(_strategy);
                    break;
            }
            if (result == true)
            {
                MessageLightDialog.ShowTip("保存成功！", "提示");
            }
            else
            {
                MessageLightDialog.ShowTip("保存失败！", "提示");
            }
            // The dialog closes after either outcome, so a failed save has to be retried from the
            // panel.
            this.Close();
        }
        #endregion
    }
}
