/*
 * A user control whose DataContext is the process-wide MarketStrengthChartVm singleton.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuoteDiscanalysis.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteDiscanalysis : UserControl
    {
        public QuoteDiscanalysis()
        {
            InitializeComponent();

            // Every instance binds to the same view model object, so any state in it is shared by
            // all copies of this control.
            this.DataContext =  Utility.Singleton<ControlsLibrary.MarketStrengthChartVm>.Instance; 
            
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
