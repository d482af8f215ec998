/*
 * Code-behind for a detail view that sits over a parent element and pages through the view model's
 * list data. SetParent must run before SetData or HideHandlerDialog, since both toggle the
 * parent's visibility. SetData loads a stock code, shows this view and hides the parent, and
 * hiding reverses that and disposes the view model. Paging state lives in the view model as a page
 * size set by SetCount and a start index set by SetIndex. Size changes, ReLoad, keys and the mouse
 * wheel adjust these values and then ask the view model to reload.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.Stock
{
	/// <summary>
	/// DetailWindow.xaml 的交互逻辑
	/// </summary>
	public partial class DetailWindow : UserControl
	{
        private DetailWindowVM _vm;
        private UIElement _parent;
        /// <summary>
        /// Becomes true after the first SetData and stays true.
        /// </summary>
        private bool _isShowOnce;

        public DetailWindow()
		{
			this.InitializeComponent();

		    _vm = new DetailWindowVM(this.Dispatcher);
		    this.DataContext = _vm;

            this.Visibility = Visibility.Hidden;

		    // PreviewKeyDown takes the paging keys before child controls see them, and Escape goes
		    // on to the bubbling KeyDown.
		    this.PreviewKeyDown += Window_PreviewKeyDown;
            this.KeyDown += DetailWindow_KeyDown;
		}

	    private void DetailWindow_KeyDown(object sender, KeyEventArgs e)
	    {
            if (e.Key == Key.Escape)
            {
                HideHandlerDialog();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 设置父窗体界面
        /// </summary>
        /// <param name="parent"></param>
        public void SetParent(UIElement parent)
	    {
	        _parent = parent;
	    }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="stockCode"></param>
	    public void SetData(string stockCode)
	    {
            _vm.SetData(stockCode);
	        this.Visibility = Visibility.Visible;
	        _parent.Visibility = Visibility.Hidden;

            // The first show skips ReLoad; later shows recompute page size and index from the
            // first list's current height.
            if(_isShowOnce)
                ReLoad();
            _isShowOnce = true;
            
        }

        #region 滚动界面
        private void Window_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
	    {
	        // A zero delta asks for no scroll but is still marked handled, so the lists do not
	        // scroll by themselves.
	        if (e.Delta > 0)
	        {
                _vm.InitDataMouseWheel("up");
            }
            else if (e.Delta < 0)
	        {
                _vm.InitDataMouseWheel("down");
            }
            e.Handled = true;
        }

	    /// <summary>
	    /// 向上滚动
	    /// </summary>
	    public void PageUp()
	    {
	        _vm.InitPageUp();
	    }

        /// <summary>
        /// 向下滚动
        /// </summary>
	    public void PageDown()
	    {
	        // Moves the index back one page and clamps it at 0; SetIndex gets true only when the
	        // index lands on 0. Example: index 50 and count 30 give 20 with false; index 20 gives
	        // -10, clamped to 0 with true. Nothing happens once IsEnd reports true.
	        if (!_vm.IsEnd())
	        {
	            var counter = _vm.GetCount();
	            var instanceCounter = _vm.GetIndex();
	            var newIndex = instanceCounter - counter;

	            if (newIndex < 0)
	            {
	                newIndex = 0;
	            }

	            if (newIndex > 0)
	            {
	                _vm.SetIndex(newIndex, false);
	            }
	            else
	            {
	                _vm.SetIndex(newIndex, true);
	            }

	            _vm.InitDataPageDown();
	        }
        }

        #endregion
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // If any modifier such as Ctrl is held, paging and the refocus below are both skipped.
            if(Keyboard.Modifiers != ModifierKeys.None)
                return;

            if (e.Key == Key.Up || e.Key == Key.PageUp)
            {
                PageUp();
                e.Handled = true;
            }
            else if (e.Key == Key.Down || e.Key == Key.PageDown)
            {
                PageDown();
                e.Handled = true;
            }
            // Each key pressed without modifiers pulls focus back to this control, so later keys
            // keep arriving here.
            this.Focus();
        }

        private void ListView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.HeightChanged)
            {
                var listview = sender as ListView;
                if (listview != null)
                {
                    // 32 is subtracted from the height and each row counts as 24; example:
                    // ActualHeight 272 leaves 240, which is 10 rows, times ListNumber.
                    var normalHeight = listview.ActualHeight - 32;//ListView原始自身高度
                    var counter = (int)(normalHeight / 24) * DetailWindowVM.ListNumber;

                    _vm.SetCount(counter);

                    var length = 0;
                    // The total count is fetched only while the static IsHaveValue flag is false.
                    if (!DetailWindowVM.IsHaveValue)
                    {
                        _vm.GetAllCount();
                    }

                    if (length <= counter)
                    {
                        _vm.SetIndex(0, true);
                    }
                    else
                    {
                        var instancCounter = _vm.GetIndex();
                        // An index of -1, or a list at its end, restarts at 0; an index of 0 is
                        // kept with true, and any other index is kept with false.
                        if (instancCounter == -1)
                        {
                            _vm.SetIndex(0, true);
                        }
                        else if (_vm.IsEnd())
                        {
                            _vm.SetIndex(0, true);
                        }
                        else if (instancCounter == 0)
                        {
                            _vm.SetIndex(instancCounter, true);
                        }
                        else
                        {
                            _vm.SetIndex(instancCounter, false);
                        }
                    }
                    // InitData runs after the count and index are set, so it loads the page they
                    // describe.
                    _vm.InitData();
                }
            }

            if (e.WidthChanged)
            {
                var listView = sender as ListView;
                if (listView != null)
                {
                    // Each of the three columns gets a third of the width less 2, so a list 300
                    // wide gives 98 per column.
                    var width = (listView.ActualWidth / 3);
                    width = width - 2;

                    lst1_1.Width = width;
                    lst1_2.Width = width;
                    lst1_3.Width = width;
                }
            }
        }

        private void ListView_SizeChanged_2(object sender, SizeChangedEventArgs e)
        {
            // This is the same three-way column split, applied to the second list's columns.
            if (e.WidthChanged)
            {
                var listView = sender as ListView;
                if (listView != null)
                {
                    var width = (listView.ActualWidth / 3);
                    width = width - 2;

                    lst2_1.Width = width;
                    lst2_2.Width = width;
                    lst2_3.Width = width;
                }
            }
        }

        private void ListView_SizeChanged_3(object sender, SizeChangedEventArgs e)
        {
            // The third list's columns are split the same way.
            if (e.WidthChanged)
            {
                var listView = sender as ListView;
                if (listView != null)
                {
                    var width = (listView.ActualWidth / 3);
                    width = width - 2;

                    lst3_1.Width = width;
                    lst3_2.Width = width;
                    lst3_3.Width = width;
                }
            }
        }

        private void ListView_SizeChanged_4(object sender, SizeChangedEventArgs e)
        {
            // The fourth list's columns are split the same way.
            if (e.WidthChanged)
            {
                var listView = sender as ListView;
                if (listView != null)
                {
                    var width = (listView.ActualWidth / 3);
                    width = width - 2;

                    lst4_1.Width = width;
                    lst4_2.Width = width;
                    lst4_3.Width = width;
                }
            }
        }

        private void ListView_SizeChanged_5(object sender, SizeChangedEventArgs e)
        {
            // The fifth list's columns are split the same way.
            if (e.WidthChanged)
            {
                var listView = sender as ListView;
                if (listView != null)
                {
                    var width = (listView.ActualWidth / 3);
                    width = width - 2;

                    lst5_1.Width = width;
                    lst5_2.Width = width;
                    lst5_3.Width = width;
                }
            }
        }

	    private void BtnBack_OnClick(object sender, RoutedEventArgs e)
	    {
	        HideHandlerDialog();
	    }

        /// <summary>
        /// Disposes the view model, hides this view and shows the parent again; the Back button,
        /// Escape and a double-click on the first list all end here.
        /// </summary>
        public void HideHandlerDialog()
	    {
	        _vm.Dispose();
	        this.Visibility = Visibility.Hidden;
            _parent.Visibility = Visibility.Visible;
	    }


        public void ReLoad()
	    {
            // Repeats the height branch of ListView_SizeChanged against ListViewFirst, so a
            // repeated SetData pages from the current size without waiting for a resize.
            var listview = this.ListViewFirst;
            if (listview != null)
            {
                var normalHeight = listview.ActualHeight - 32;//ListView原始自身高度
                var counter = (int)(normalHeight / 24) * DetailWindowVM.ListNumber;

                _vm.SetCount(counter);

                var length = 0;
                if (!DetailWindowVM.IsHaveValue)
                {
                    _vm.GetAllCount();
                }

                if (length <= counter)
                {
                    _vm.SetIndex(0, true);
                }
                else
                {
                    var instancCounter = _vm.GetIndex();
                    if (instancCounter == -1)
                    {
                        _vm.SetIndex(0, true);
                    }
                    else if (_vm.IsEnd())
                    {
                        _vm.SetIndex(0, true);
                    }
                    else if (instancCounter == 0)
                    {
                        _vm.SetIndex(instancCounter, true);
                    }
                    else
                    {
                        _vm.SetIndex(instancCounter, false);
                    }
                }
                _vm.InitData();
            }
        }

	    private void ListViewFirst_MouseDoubleClick(object sender, MouseButtonEventArgs e)
	    {
	        // A double-click on the first list closes the view, just as Back does.
	        HideHandlerDialog();
	    }
    }
}
