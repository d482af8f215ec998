/*
 * Hosts the stock-selection condition buttons, radio buttons that switch between ordinary and
 * historical-range conditions, and start and end date pickers for the range. The constructor
 * limits the pickers to the last three months of server time and blacks out the dates returned by
 * HolidaysAndFestivalsHandler. It preselects one month back and today, each moved forward past any
 * blacked-out day. Selections in child ConditionButtons are re-raised as the bubbling Selected
 * event, and radio switches raise RegionSelectionChanged. Clear, ClearAll and Update apply a
 * condition list to every ConditionButton found among this control's children.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 选股条件区域
    /// </summary>
    public partial class StockSelectionCondition : UserControl
    {
        private StrategyViewModel _viewModel;
        public StockSelectionCondition()
        {
            InitializeComponent();

            _viewModel = Singleton<StrategyViewModel>.Instance;
            _viewModel._dispatcher = Dispatcher;
            DataContext = _viewModel;

            // The range grid is shown only if region-type conditions already exist when this
            // control is built, and this constructor does not re-evaluate it later.
            gridSelection.Visibility = _viewModel.RegionTypeConditionSearchs.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            radioDR.IsChecked = true;
            
            HolidaysAndFestivalsHandler hfHandler = Singleton< HolidaysAndFestivalsHandler>.Instance;
            // The blackout dates cover the same three-month window that DisplayDateStart and
            // DisplayDateEnd allow, and each date is blacked out on both pickers.
            List<DateTime> dateList = hfHandler.GetDateList(Singleton<QuoteTimeManager>.Instance.ServerTime.AddMonths(-3), Singleton<QuoteTimeManager>.Instance.ServerTime);
            dateList.ForEach(date =>
            {
                datePickerStart.BlackoutDates.Add(new CalendarDateRange(date));
                datePickerEnd.BlackoutDates.Add(new CalendarDateRange(date));
            });

            datePickerStart.DisplayDateStart = Singleton<QuoteTimeManager>.Instance.ServerTime.AddMonths(-3).Date;
            datePickerEnd.DisplayDateEnd = Singleton<QuoteTimeManager>.Instance.ServerTime.Date;
            DateTime date1 = Singleton<QuoteTimeManager>.Instance.ServerTime.AddMonths(-1).Date;
            // The loop steps forward while the date is in dateList. For example, if the day one
            // month back and the day after it are both listed, date1 lands two days later.
            for (; dateList.Contains(date1); date1 = date1.AddDays(1)) ;
            datePickerStart.SelectedDate = date1;
            DateTime date2 = Singleton<QuoteTimeManager>.Instance.ServerTime.Date;
            for (; dateList.Contains(date2); date2 = date2.AddDays(1)) ;
            datePickerEnd.SelectedDate = date2;
        }

        #region 事件
        /// <summary>
        /// 历史区间切换事件
        /// </summary>
        [Description("历史区间切换事件")]
        public event GenericRoutedEventHandler<bool?> RegionSelectionChanged
        {
            add { AddHandler(RegionSelectionChangedEvent, value); }
            remove { RemoveHandler(RegionSelectionChangedEvent, value); }
        }
        public static readonly RoutedEvent RegionSelectionChangedEvent = EventManager.RegisterRoutedEvent("RegionSelectionChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<bool?>), typeof(StockSelectionCondition));
        #endregion

        #region 事件
        /// <summary>
        /// 选择事件
        /// </summary>
        [Description("选择事件")]
        public event GenericRoutedEventHandler<MCondition> Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }
        public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MCondition>), typeof(StockSelectionCondition));

        /// <summary>
        /// 选择事件
        /// </summary>
        protected virtual void OnSelected(GenericRoutedEventArgs<MCondition> args)
        {
            RaiseEvent(args);
        }
        private void ConditionButton_SelectionChanged(object sender, GenericRoutedEventArgs<MCondition> e)
        {
            // The inner button's value is re-wrapped with SelectedEvent, so parents handle one
            // event type raised by this control.
            OnSelected(new GenericRoutedEventArgs<MCondition>(e.Value, SelectedEvent));
        }
        #endregion
        
        public void Clear(List<MCondition> itemList)
        {
            List<ConditionButton> btns = this.GetChildObjects<ConditionButton>();
            // Every condition in the list is offered to every ConditionButton, and a null itemList
            // does nothing.
            itemList?.ForEach(x =>
            {
                btns?.ForEach(b => b.Clear(x)); ;
            });
        }

        /// <summary>
        /// 清除所有选中状态
        /// </summary>
        public void ClearAll()
        {
            this.GetChildObjects<ConditionButton>()?.ForEach(b => b.ClearAll());
        }

        /// <summary>
        /// 根据条件更新选中状态
        /// </summary>
        public void Update(List<MCondition> itemList)
        {
            // Starting with ClearAll makes Update replace the checked state rather than add to it,
            // and a null list leaves everything cleared.
            ClearAll();

            List<ConditionButton> btns = this.GetChildObjects<ConditionButton>();
            itemList?.ForEach(x =>
            {
                btns?.ForEach(b => b.Check(x)); ;
            });
        }

        #region 事件
        private void PART_List_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scrollView = e.OriginalSource as ScrollViewer;
            // Wheel events from a named ScrollViewer, a TextBlock or a Border are left alone, and
            // any other wheel event over the list closes every ConditionButton popup.
            if ((scrollView != null) && (!scrollView.Name.IsNull())) return;
            if ((e.OriginalSource is TextBlock) || (e.OriginalSource is Border)) return;
            this.GetChildObjects<ConditionButton>()?.ForEach(x => x.ClosePopup());
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null)
            {
                // Tag "2" marks the historical-range option: it shows the date stackPanel and
                // binds the list to RegionTypeConditionSearchs, while any other tag uses
                // TypeConditionSearchs.
                stackPanel.Visibility = object.Equals(rdo.Tag, "2") ? Visibility.Visible : Visibility.Collapsed;
                PART_List.ItemsSource = object.Equals(rdo.Tag, "2") ? _viewModel.RegionTypeConditionSearchs : _viewModel.TypeConditionSearchs;
                // The payload is (Tag == "2") XOR IsChecked, which is a nullable bool. On a
                // Checked event IsChecked is true, so the range button sends false and the other
                // button sends true.
                this.RaiseEvent(new GenericRoutedEventArgs<bool?>(object.Equals(rdo.Tag, "2") ^ rdo.IsChecked, RegionSelectionChangedEvent));
            }
        }
        #endregion
    }
}
