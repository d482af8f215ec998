/*
 * Shows one line of text for HistoryTrendData, but only while the popup is open. RegistEvent marks
 * it open and draws at once, and LogoutEvent marks it closed and clears the content. Setting
 * HistoryTrendData while open redraws immediately. Setting it while closed only stores the value,
 * and it appears on the next RegistEvent.
 */
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 指数分时走势的弹出层
    /// </summary>
    public class PopupTrend : ContentControl
    {
        private LANBENOR.Model.HistoryTrendModel historyTrendData;
        private bool registered;

        /// <summary>
        /// 弹出层显示的证券；弹出层打开期间（RegistEvent 之后）设置会立即刷新显示
        /// </summary>
        public LANBENOR.Model.HistoryTrendModel HistoryTrendData
        {
            get => historyTrendData;
            set
            {
                historyTrendData = value;
                if (registered)
                    Refresh();
            }
        }

        /// <summary>
        /// 弹出层打开：开始显示
        /// </summary>
        public void RegistEvent()
        {
            registered = true;
            Refresh();
        }

        /// <summary>
        /// 弹出层关闭：停止显示
        /// </summary>
        public void LogoutEvent()
        {
            registered = false;
            Content = null;
        }

        private void Refresh()
        {
            var d = historyTrendData;
            // A null model empties the popup. Otherwise the text reads name, code, value and date
            // in that order.
            Content = d == null ? null : new TextBlock { Text = $"{d.StockName} {d.SecCode}  {d.Value}  {d.Date}", Margin = new System.Windows.Thickness(6) };
        }
    }
}
