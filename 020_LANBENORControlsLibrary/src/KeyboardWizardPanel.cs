using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵结果面板
    /// </summary>
    public class KeyboardWizardPanel : ContentControl
    {
        /// <summary>
        /// 选中一只证券
        /// </summary>
        public event QuoteKeyboardEventHandler QuoteKeyboardWizardSelected;

        /// <summary>
        /// Raises QuoteKeyboardWizardSelected for the chosen security.
        /// </summary>
        public void SelectStock(LANBENOR.Model.SecInfo stockInfo)
        {
            QuoteKeyboardWizardSelected?.Invoke(this, new QuoteKeyboardEventArgs(stockInfo));
        }
    }
}
