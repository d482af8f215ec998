/*
 * Code-behind for a grid of large-order rows. On the first Loaded event it binds to a
 * MainMonitorViewModel fetched from SingletonManager under SingletonID, and it sorts the rows by
 * Time, newest first. Four check boxes and a digits-only filter box feed FilterData, which copies
 * the typed count into the view model and asks it to refilter. The ID set before the control loads
 * decides which shared view model is bound.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace LANBENOR.Modules.Stock
{
	/// <summary>
	/// LargerOrderGrid.xaml 的交互逻辑
	/// </summary>
    public partial class LargerOrderGrid : UserControl, ISingleton
    {
        public string SingletonID { get; set; }
        public void SetSingletonID(string singletonId)
        {
            // Setting the same ID again does nothing, so the manager is never asked to replace an
            // entry with itself.
            if (singletonId == SingletonID) 
            {
                return;
            }

            // Before the first load no view model has been fetched, so only the field changes.
            // After it, the manager's Replace gets the old and new IDs, while _viewModel keeps the
            // instance already bound.
            if (!_isFirstLoad)
            {
                SingletonManager<MainMonitorViewModel>.Replace(SingletonID, singletonId);
            }

            SingletonID = singletonId;
        }

        private MainMonitorViewModel _viewModel;
      
        private bool _isFirstLoad = true;
		
		public LargerOrderGrid()
		{
			this.InitializeComponent();

            this.Loaded += LargerOrderGrid_Loaded;

            // Rows are ordered by their Time number, largest first, whatever order the view model
            // adds them in.
            this.PART_dgQuote.Items.SortDescriptions.Add(new SortDescription("Time", ListSortDirection.Descending));
		}
		
        private void LargerOrderGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree, so the flag makes
            // the lookup and handler wiring run once.
            if (_isFirstLoad)
            {
                _viewModel = SingletonManager<MainMonitorViewModel>.Instance(SingletonID);
                this.DataContext = _viewModel;
                _isFirstLoad = false;

                // Removing before adding leaves each box with one Filter_Click per event, so one
                // toggle triggers a single refilter.
                this.cbActiveBuy.Checked -= Filter_Click;
                this.cbActiveBuy.Unchecked -= Filter_Click;
                this.cbActiveBuy.Checked += Filter_Click;
                this.cbActiveBuy.Unchecked += Filter_Click;

                this.cbPasstiveBuy.Checked -= Filter_Click;
                this.cbPasstiveBuy.Unchecked -= Filter_Click;
                this.cbPasstiveBuy.Checked += Filter_Click;
                this.cbPasstiveBuy.Unchecked += Filter_Click;

                this.cbActiveSell.Checked -= Filter_Click;
                this.cbActiveSell.Unchecked -= Filter_Click;
                this.cbActiveSell.Checked += Filter_Click;
                this.cbActiveSell.Unchecked += Filter_Click;

                this.cbPasstiveSell.Checked -= Filter_Click;
                this.cbPasstiveSell.Unchecked -= Filter_Click;
                this.cbPasstiveSell.Checked += Filter_Click;
                this.cbPasstiveSell.Unchecked += Filter_Click;
            }
        }

        private void Filter_Click(object sender, RoutedEventArgs e)
        {
            FilterData();
        }

        private void FilterData()
        {
            // An empty box, as judged by IsNull, gives a count of 0. Otherwise the text is parsed;
            // the input handlers below admit only digits.
            _viewModel.FilterCount = this.txtFilter.Text.IsNull() ? 0 : int.Parse(this.txtFilter.Text);
            _viewModel.FilterData();
        }

        //  需将粘贴的数据做验证，处理方式是阻止粘贴
        private void TextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // Only string data is checked. Other formats, and strings that are empty or hold a
            // non-digit, cancel the paste: "500" passes and "5 00" is cancelled.
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                string text = (string)e.DataObject.GetData(typeof(string));
                if (!this.isNumberic(text))
                {
                    e.CancelCommand();
                }
                return;
            }
            e.CancelCommand();
        }

        //  当按下空格和回车时的处理  
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is swallowed so it never enters the box. Return applies the filter without a
            // check-box toggle.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
            else if (e.Key == Key.Return)
            {
                FilterData();
            }
        }

        //  判断是否全部为数字字符
        public bool isNumberic(string _string)
        {
            // Only ASCII '0' to '9' count, so "", "-3" and "1.5" return false, while "007" returns
            // true.
            if (string.IsNullOrEmpty(_string))
            {
                return false;
            }

            foreach (char c in _string)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        //  阻止输入非数字字符
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Handling the event drops the typed text. A multi-character composition is rejected
            // whole if any character is not a digit.
            if (!this.isNumberic(e.Text))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
	}
}
