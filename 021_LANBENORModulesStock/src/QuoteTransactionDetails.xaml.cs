/*
 * Overlay that shows one security's tick-by-tick trades. SetData stores the quote, makes the
 * control visible and pushes the quote into the QuoteViewModel registered under a fixed singleton
 * ID. The inner trans control is tied to that same ID in the constructor. Closing unsubscribes
 * that view model from QuoteCore and collapses the control, so the overlay reappears only when
 * SetData is called again.
 */
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 逐笔明细：盖在主面板上显示一只证券的全部逐笔成交，关闭后停止刷新
    /// </summary>
    public partial class QuoteTransactionDetails : UserControl
    {
        private const string TransDetailSingletonID = "QuoteTransactionDetails";

        private Panel _parent;

        private MQuote _quote;

        public QuoteTransactionDetails()
        {
            InitializeComponent();
            trans.SetSingletonID(TransDetailSingletonID);
        }

        /// <summary>
        /// 明细所覆盖的面板
        /// </summary>
        public void SetParent(Panel parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// 显示 quote 的逐笔明细并开始刷新
        /// </summary>
        public void SetData(MQuote quote)
        {
            _quote = quote;
            if (_parent != null)
            {
                // NaN is WPF's Auto size, so the overlay follows the panel it covers instead of
                // keeping a fixed size.
                Width = double.NaN;
                Height = double.NaN;
            }
            Visibility = Visibility.Visible;
            SrartRefresh();
        }

        public void SrartRefresh()
        {
            if (_quote != null)
                SingletonManager<QuoteViewModel>.Instance(TransDetailSingletonID).SetData(_quote);
        }

        public void StopRefresh()
        {
            // Before the first SetData there is no quote, so nothing is unsubscribed.
            if (_quote != null)
                QuoteCore.UnSubscribe(_quote.SecCode, SingletonManager<QuoteViewModel>.Instance(TransDetailSingletonID));
        }

        /// <summary>
        /// 关闭明细
        /// </summary>
        public void HideHandlerDialog()
        {
            StopRefresh();
            Visibility = Visibility.Collapsed;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            HideHandlerDialog();
        }
    }
}
