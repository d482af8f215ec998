/*
 * Code-behind for a sector list bound to the single shared QuoteStealViewModel. A quote passed to
 * SetData is handed to the view model's InitData, and scrolling to the bottom of the list asks it
 * for the next page. Clicks on a sector name or a stock cell build an MQuote from the clicked
 * element's Tag (the code) and Text (the name), then send it through CrosslinkManager to the
 * IndividualShare module.
 */
#region Using Directives

using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

#endregion

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuoteSteal.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteSteal : UserControl
    {
        private QuoteStealViewModel _viewModle = null;
        /// <summary>
        /// Every instance binds to the one shared QuoteStealViewModel, so all sector lists show
        /// the same data and paging state.
        /// </summary>
        public QuoteSteal()
        {
            InitializeComponent();
            _viewModle = Singleton<QuoteStealViewModel>.Instance;
            this.DataContext = _viewModle;
        }

        public void SetData(SecQuote quote)
        {
            // Because the view model is shared, this call changes the data shown by every
            // QuoteSteal instance.
            _viewModle.InitData(quote);
        }
        private void ListContent_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            _viewModle.NextPage();
        }

        private void TbPlateName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The name can be clicked either as a TextBlock or as a Run inside text; both carry
            // the code in Tag and the name in Text.
            TextBlock tb = sender as TextBlock;
            if (tb != null)
            {
                MQuote mQuote = new MQuote { SecCode = Convert.ToString(tb.Tag), StockName = tb.Text };
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mQuote, SenderType.Client, null));
            }
            else
            {
                Run run = sender as Run;
                if (run != null)
                {
                    MQuote mQuote = new MQuote { SecCode = Convert.ToString(run.Tag), StockName = run.Text };
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mQuote, SenderType.Client, null));
                }
            }
        }

        private void BorderStock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;
            if (border != null)
            {
                // Only a Border whose child is a StackPanel with exactly two children is handled,
                // and the first child must be a TextBlock holding the code in Tag and the name in
                // Text; any other layout is ignored.
                StackPanel stackPanel = border.Child as StackPanel;
                if (stackPanel != null)
                {
                    var childs = stackPanel.Children;
                    if (childs.Count == 2)
                    {
                        TextBlock tb = childs[0] as TextBlock;
                        if (tb != null)
                        {
                            MQuote mQuote = new MQuote { SecCode = Convert.ToString(tb.Tag), StockName = tb.Text };
                            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mQuote, SenderType.Client, null));
                        }
                    }
                }
            }
        }
    }
}
