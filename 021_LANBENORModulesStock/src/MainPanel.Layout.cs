/*
 * Handles the stock page's layout state. The left list and the right quote column collapse by
 * hiding their roots and turning their expander buttons. Period buttons switch the K-line chart,
 * Level1 and Level2 show or hide the queue tab, and overlays take keyboard focus while they are
 * shown. Security switches from the left list are coalesced on the dispatcher, so only the last
 * one loads. The left side's collapse flag is written into _stockPluginState only when the caller
 * asks for it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 布局：左侧证券列表和右侧行情栏的收起、周期按钮、Level1/Level2 布局、浮层切换
    /// </summary>
    public partial class MainPanel
    {
        /// <summary>
        /// 本模块的模块号
        /// </summary>
        private ModuleIdEnum thisModuleId => ModuleId;

        /// <summary>
        /// 模块打开时刻（服务器时间戳）
        /// </summary>
        public string OpenTime { get; set; }

        /// <summary>
        /// 等待载入的证券；键盘快速切换时只载入最后一只
        /// </summary>
        private MQuote _queuedQuote;

        /// <summary>
        /// 左侧证券列表：collapsed 为 Visible 表示收起（与 IsLeftLayoutCollapsed 同向），收起时展开按钮转 180 度。
        /// isSaveState 为 true 时把收起状态记入布局状态。
        /// </summary>
        private void ChangeSecVisibility(Visibility collapsed, bool isSaveState)
        {
            // Visible stands for collapsed here: passing Visibility.Visible hides PART_SecRoot and
            // turns the button to 180 degrees.
            bool isCollapsed = collapsed == Visibility.Visible;
            PART_SecRoot.Visibility = isCollapsed ? Visibility.Collapsed : Visibility.Visible;
            SetExpanderAngle(PART_LeftExpanderButton, isCollapsed);
            // Only the left list's state is ever saved; CheckRightExpander never writes state.
            if (isSaveState)
                _stockPluginState.IsLeftLayoutCollapsed = isCollapsed;
        }

        /// <summary>
        /// 右侧行情栏：collapsed 为 Visible 表示收起（与 IsRightLayoutCollapsed 同向）
        /// </summary>
        private void CheckRightExpander(Visibility collapsed)
        {
            bool isCollapsed = collapsed == Visibility.Visible;
            PART_QuoteRoot.Visibility = isCollapsed ? Visibility.Collapsed : Visibility.Visible;
            SetExpanderAngle(PART_RightExpanderButton, isCollapsed);
        }

        /// <summary>
        /// 展开按钮的朝向：收起时转 180 度（其余代码按此角度判断是否收起）
        /// </summary>
        private static void SetExpanderAngle(FrameworkElement button, bool isCollapsed)
        {
            // Reuses a RotateTransform that is the first child of an existing TransformGroup.
            // Otherwise it replaces the render transform with a new group that rotates around the
            // centre, so any other transform set on the button is lost.
            var rotate = (button.RenderTransform as TransformGroup)?.Children?.FirstOrDefault() as RotateTransform;
            if (rotate == null)
            {
                rotate = new RotateTransform();
                var group = new TransformGroup();
                group.Children.Add(rotate);
                button.RenderTransform = group;
                button.RenderTransformOrigin = new Point(0.5, 0.5);
            }
            rotate.Angle = isCollapsed ? 180 : 0;
        }

        private void LineType_Click(object sender, RoutedEventArgs e)
        {
            // 周期按钮回到图表：F10 和诊股收起
            if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
                SetStockInfoDetailsVisible(false);
            if (StockDiagnosis.IsVisible)
                SetStockDiagnosisVisible(false);
            E_K_LINE_TYPE lineType;
            // Tag holds an E_K_LINE_TYPE name or number. A button whose tag does not parse only
            // closes the overlays.
            if (sender is FrameworkElement button && Enum.TryParse(button.Tag?.ToString(), out lineType))
                KlineTypeChanged(lineType);
        }

        /// <summary>
        /// F10 按钮：当前证券经本页的 F10 消息（SenderType.F10）打开资料；消息出自本模块，行情不重载
        /// </summary>
        private void StockInfoDetails_Click(object sender, RoutedEventArgs e)
        {
            if (mQuote == null)
                return;
            // The message carries this module's id and this page as its sender, plus the wheel
            // stock list for paging.
            MessageBroker(new CrosslinkMessage(new MMsgContent(mQuote, SenderType.F10, wheelStockList) { ModuleId = thisModuleId }) { Sender = this });
        }

        /// <summary>
        /// 选中 lineType 的周期按钮，图表不是该周期时切换过去
        /// </summary>
        private void KlineTypeChanged(E_K_LINE_TYPE lineType)
        {
            // Finds the period button by parsing each tag the same way LineType_Click does.
            var button = PART_LineTypePanel.Children.OfType<RadioButton>().FirstOrDefault(x =>
            {
                E_K_LINE_TYPE line;
                return Enum.TryParse(x.Tag?.ToString(), out line) && line == lineType;
            });
            if (button != null)
                button.IsChecked = true;
            // The chart reloads only when its period differs and a quote exists. Choosing the
            // current period again only rechecks the button.
            if (kLineChart.LineType != lineType && currentQuote != null)
                kLineChart.SetData(lineType, currentQuote);
        }

        /// <summary>
        /// Level2 布局：显示买卖队列页
        /// </summary>
        private void Level2Display()
        {
            tiQueue.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Level1 布局：没有买卖队列
        /// </summary>
        private void Level1Display()
        {
            tiQueue.Visibility = Visibility.Collapsed;
            // The queue panel's timer is stopped together with hiding the tab.
            queuePanel.StopTimer();
        }

        /// <summary>
        /// 用户在左侧列表切换证券：排到界面空闲时载入，期间再切换则只载入最新的
        /// </summary>
        private void AddQueue(MQuote quote)
        {
            _queuedQuote = quote;
            // _queuedQuote holds the latest requested quote, and Background priority runs the load
            // after pending input and rendering. If A and then B are queued before either runs,
            // A's callback sees B in the field and returns, so only B is loaded.
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                if (!ReferenceEquals(_queuedQuote, quote))
                    return;
                // Clearing the field makes any duplicate callback queued for the same quote object
                // fail the reference check, so that quote loads only once.
                _queuedQuote = null;
                SetData(quote, false);
            }));
        }

        /// <summary>
        /// 浮层（详情、逐笔明细、千档、多周期）出现时接过键盘，关闭后键盘回到 K 线图
        /// </summary>
        private void Detail_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OverlayVisibleChanged(sender as UIElement, (bool)e.NewValue);
        }

        private void ThousandMk_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OverlayVisibleChanged(ThousandMk, (bool)e.NewValue);
        }

        private void MultiPeriodChart_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OverlayVisibleChanged(MultiPeriodChart, (bool)e.NewValue);
        }

        private void OverlayVisibleChanged(UIElement overlay, bool isVisible)
        {
            // Showing an overlay gives it focus. Hiding any overlay hands focus back to the K-line
            // chart.
            if (isVisible)
                overlay?.Focus();
            else
                kLineChart.Focus();
        }

        /// <summary>
        /// 埋点：当前行情快照以其证券代码记入
        /// </summary>
        private void SendBuryPointMsg(string eventId, BuryPoint_EventType eventType, BuryPoint_ActionType actionType, string fromObject, string targetId, SecQuote quote,
            string content = "", BuryPoint_LogType logType = BuryPoint_LogType.Client, BuryPoint_Color color = BuryPoint_Color.Black)
        {
            // Only the snapshot's security code is passed on, wrapped in a new MQuote. A null
            // snapshot passes null.
            base.SendBuryPointMsg(eventId, eventType, actionType, fromObject, targetId, quote == null ? null : new MQuote(quote.sDtSecCode), content, logType, color);
        }
    }
}
