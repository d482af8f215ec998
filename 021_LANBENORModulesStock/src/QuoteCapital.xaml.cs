/*
 * Shows a security quote's capital data by passing each quote to both the qss child control and a
 * view model bound as DataContext, and runs the view model's timer only while the control is
 * visible.
 */
using System.Windows;
using System.Windows.Controls;

using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Modules.Stock.ViewModel;

namespace LANBENOR.Modules.Stock
{
	/// <summary>
	/// QuoteCapital.xaml 的交互逻辑
	/// </summary>
	public partial class QuoteCapital : UserControl
	{
		public QuoteCapital()
		{
			this.InitializeComponent();

		    _viewModel = new QuoteCapitalVewModel(this.Dispatcher);
		    this.DataContext = _viewModel;
		}

	    public void SetData(SecQuote quote)
	    {
	        qss.SetData(quote);
            _viewModel.SetData(quote);
	        // qss is collapsed, taking no layout space, when
	        // QuoteLevelControler.QuoteHeadIsVisible returns false for the quote's code.
	        if (QuoteLevelControler.QuoteHeadIsVisible(quote.sDtSecCode))
	        {
	            qss.Visibility = Visibility.Visible;
	        }else
	        {
	            qss.Visibility = Visibility.Collapsed;
	        }

	    }

	    private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
	    {
	        if ((bool)e.NewValue)
	        {
	            _viewModel.StartTimer();
	        }
	        else
	        {
                _viewModel.StopTimer();
	        }
	    }

	    private QuoteCapitalVewModel _viewModel;
	}
}
