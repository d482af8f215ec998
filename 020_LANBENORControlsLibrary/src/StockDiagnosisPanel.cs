/*
 * Shows the code of the security being diagnosed as a plain title. A direct call and a crosslinked
 * message both go through ChangedStock, which keeps SecCode and the shown text equal.
 */
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 个股诊断面板：显示当前诊断的证券
    /// </summary>
    public class StockDiagnosisPanel : UserControl
    {
        private readonly TextBlock _title = new TextBlock();

        public StockDiagnosisPanel()
        {
            Content = _title;
        }

        /// <summary>
        /// 当前诊断的证券代码
        /// </summary>
        public string SecCode { get; private set; }

        /// <summary>
        /// 切换诊断的证券；代码为空时保持原证券
        /// </summary>
        public void ChangedStock(string secCode)
        {
            // Empty codes and repeats of the current code return early. A null message, or a
            // second request for the same security, leaves the title untouched.
            if (string.IsNullOrEmpty(secCode) || secCode == SecCode)
                return;
            SecCode = secCode;
            _title.Text = secCode;
        }

        /// <summary>
        /// 别处联动来的诊断请求
        /// </summary>
        public void OnArrivalAllCrosslinked(StockDiagnosisMessage message)
        {
            ChangedStock(message?.SecCode);
        }
    }
}
