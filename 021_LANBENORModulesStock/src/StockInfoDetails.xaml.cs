/*
 * Hosts a tab control of stock detail pages together with an external scrollbar that drives their
 * scrolling. SetData clears every page implementing IStockInfo and loads only the selected one.
 * Other pages load when selected, using the code from the view model resolved on first Loaded.
 * Pages derived from AIF10Content report scroll positions through OnUpdateScroll, which sets
 * PART_ScrollBar, and scrollbar drags or wheel input are pushed back into the selected page.
 * SetSingletonID must come before the first Loaded, because that is when the view model is looked
 * up by it.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// StockInfoDetails.xaml 的交互逻辑
    /// </summary>
    public partial class StockInfoDetails : UserControl, ISingleton
    {
        #region Members

        /// <summary>
        /// Scrollbar storyboards taken from the control's resources and played on scrolling and on
        /// mouse enter and leave. A missing key leaves the field null, and the ?. calls then skip
        /// it.
        /// </summary>
        private Storyboard _scrollStb;
        private Storyboard _enterStb;
        private Storyboard _levaeStb;
        #endregion

        #region Properties
        public string SingletonID { get; set; }
        #endregion 
        #region Events
        public event Action<bool> OnNextStockChanged;

        #endregion

        #region Constructors
        /// <summary>
        /// Set false on the first Loaded; it guards the one-time wiring and changes how
        /// SetSingletonID behaves.
        /// </summary>
        bool _isFirstLoad = true;
        public StockInfoDetails()
        {
            this.InitializeComponent();
            // Removing before adding keeps exactly one Loaded subscription.
            this.Loaded -= StockInfoDetails_Loaded;
            this.Loaded += StockInfoDetails_Loaded;
            this.MouseWheel += Grid_MouseWheel;
            this.MouseEnter += StockInfoDetails_MouseEnter;
            this.MouseLeave += StockInfoDetails_MouseLeave;
            _scrollStb = this.Resources["ScrollBar.OpacityStoryboard"] as Storyboard;
            _enterStb = this.Resources["ScrollBar.MouserEnterStoryboard"] as Storyboard;
            _levaeStb = this.Resources["ScrollBar.MouserLeaveStoryboard"] as Storyboard;
        }

        private void StockInfoDetails_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isFirstLoad)
            {
                // Resolved once, from whatever SingletonID holds at this moment.
                ViewModel = SingletonManager<QuoteViewModel>.Instance(SingletonID);
                _isFirstLoad = false;
                foreach (var item in this.MainTabControl.Items)
                {
                    var ucf10 = (item as TabItem).Content as AIF10Content;
                    if (ucf10 != null) { 
                        // Unsubscribing first keeps a page from calling OnScrollBarUpdate twice
                        // per report.
                        ucf10.OnUpdateScroll -= OnScrollBarUpdate;
                        ucf10.OnUpdateScroll += OnScrollBarUpdate;
                    }
                }
            }
        }
        private void OnScrollBarUpdate(double offset, double height, double viewsize)
        {
            // Maps the page's content height, viewport and offset straight onto the bar, so the
            // thumb size reflects how much of the page is visible.
            this.PART_ScrollBar.Maximum = height;
            this.PART_ScrollBar.ViewportSize = viewsize;
            this.PART_ScrollBar.Value = offset;
        }
        #endregion



        #region Public

        public QuoteViewModel ViewModel
        {
            get { return (QuoteViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        public void SetData(MQuote mQuote, bool isSwitchover = true)
        {
            if (mQuote == null)
            {
                return;
            }
            // Every page is cleared, not just the visible one, so a later tab switch reloads with
            // the new code.
            foreach (var item in MainTabControl.Items)
            {
                if (item is TabItem tab)
                {
                    if (tab.Content is IStockInfo ucf10)
                    {
                        ucf10.ClearData();
                    }
                }
            }
            // When isSwitchover is true the view jumps back to the first tab; when false it keeps
            // the current tab and reloads it.
            if (isSwitchover)
            {
                MainTabControl.SelectedIndex = 0;
            }
            if (MainTabControl.SelectedIndex >= 0)
            {
                if (MainTabControl.SelectedItem is TabItem tabItem)
                {
                    if (tabItem.Content is IStockInfo ucf10)
                    {
                        ucf10.Init(mQuote.SecCode);
                        if (tabItem.Content is AIF10Content ucaif10)
                        {
                            // New content starts from the top.
                            ucaif10.ResetScrollOffset();
                        }
                    }
                }
            }
        }

        #endregion

        #region Private
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.Handled) { return; }
            // SelectionChanged bubbles, so changes from selectors inside a tab page would
            // otherwise land here; only the tab control's own changes pass this check.
            if (sender != e.OriginalSource) { return; }
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is TabItem tabItem)
                {
                    if (tabItem.Content is IStockInfo ucf10 && this.ViewModel != null)
                    {
                        // Uses the view model's code, so a tab switch while ViewModel is still
                        // null, before the first Loaded, loads nothing.
                        ucf10.Init(this.ViewModel.SecStockCode);
                        if (tabItem.Content is AIF10Content ucaif10)
                        {
                            ucaif10.ResetScrollOffset();
                        }
                    }
                }
            }
            // Marked handled so this selection change stops bubbling to ancestors.
            e.Handled = true;
        }
        #endregion

        #region Callback


        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(QuoteViewModel), typeof(StockInfoDetails), new PropertyMetadata(null));

        #endregion

        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
            {
                return;
            }
            // Before first load only the ID is stored, since the view model has not been looked up
            // yet. After that, SingletonManager is asked to replace the old ID with the new one.
            if (!_isFirstLoad)
            {
                SingletonManager<QuoteViewModel>.Replace(SingletonID, singletonId);
            }
            SingletonID = singletonId;
        }

        private void SelfStockButton_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel?.SaveSelfStock();
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Passes true for the button whose content is 下一只 and false for any other button wired
            // to this handler.
            OnNextStockChanged?.Invoke(Equals((sender as Button).Content, "下一只"));
        }
        private void Grid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (this.MainTabControl.SelectedItem is TabItem tabItem)
            {
                if (tabItem.Content is AIF10Content context)
                {
                    // Forwards the wheel to the selected page as a new event sourced from that
                    // page, then plays the scroll storyboard.
                    var proArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                    proArgs.RoutedEvent = MouseWheelEvent;
                    proArgs.Source = context;
                    context.RaiseScrollview(proArgs);
                    _scrollStb?.Begin();
                }
            }
        }

        private void StockInfoDetails_MouseEnter(object sender, MouseEventArgs e)
        {
            _enterStb?.Begin();
        }

        private void StockInfoDetails_MouseLeave(object sender, MouseEventArgs e)
        {
            _levaeStb?.Begin();
        }

        private void PART_ScrollBar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            if (this.MainTabControl.SelectedItem is TabItem tabItem)
            {
                if (tabItem.Content is AIF10Content context)
                {
                    // Dragging the bar scrolls the selected page to the bar's new value, the
                    // reverse direction of OnScrollBarUpdate.
                    context.ScrollVerticalOffset(e.NewValue);
                    _scrollStb?.Begin();
                }
            }
        }
    }
}
