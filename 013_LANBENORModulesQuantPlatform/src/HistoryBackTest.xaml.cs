/*
 * Shows a strategy's back-test history as a list of MHistoryBackTestResult rows built from
 * BackResult records, and reports the chosen row through the bubbling ResultSelected routed event.
 * SetData replaces the whole list, Add puts a new result at the top, and the delete button removes
 * one row. Each of these paths ends by selecting row 0 or, when the list is empty, by raising
 * ResultSelected with a null value. Non-null selections go through ListBox_OnSelected, which
 * copies the _changeToProfit flag onto the item before raising the event, so listeners learn
 * whether to switch tabs. Add, delete and strategy deletion keep QuantService's per-strategy
 * result count in step with the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.Utility;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// View row for one back-test result, with display strings formatted once by
    /// HistoryBackTest.HandleResult. Time through MaxDrawdown raise change notification;
    /// StrategyId, Result and ChangeToProfitTab do not.
    /// </summary>
    public class MHistoryBackTestResult : ViewModelBase
    {
        private string m_StrategyId;
        /// <summary>
        /// 策略Id
        /// </summary>
        public string StrategyId
        {
            get { return m_StrategyId; }
            set { m_StrategyId = value; }
        }

        private string m_Time;
        public string Time
        {
            get => m_Time;
            set
            {
                m_Time = value;
                OnPropertyChanged(() => this.Time);
            }
        }

        private string m_Status;
        public string Status
        {
            get => m_Status;
            set
            {
                m_Status = value;
                OnPropertyChanged(() => this.Status);
            }
        }

        private string m_CostTime;
        public string CostTime
        {
            get { return m_CostTime; }
            set
            {
                m_CostTime = value;
                OnPropertyChanged(() => this.CostTime);
            }
        }

        private string m_DateRange;
        public string DateRange
        {
            get { return m_DateRange; }
            set
            {
                m_DateRange = value;
                OnPropertyChanged(() => this.DateRange);
            }
        }

        private string m_PnlRatio;
        public string PnlRatio
        {
            get { return m_PnlRatio; }
            set
            {
                m_PnlRatio = value;
                OnPropertyChanged(() => this.PnlRatio);
            }
        }

        private string m_MaxDrawdown;
        public string MaxDrawdown
        {
            get { return m_MaxDrawdown; }
            set
            {
                m_MaxDrawdown = value;
                OnPropertyChanged(() => this.MaxDrawdown);
            }
        }

        /// <summary>
        /// Keeps the raw BackResult so that selection and deletion can reach sStrategyId,
        /// lResultTime and the full data without parsing the display strings.
        /// </summary>
        private BackResult m_Result;
        /// <summary>
        /// 回测结果对象
        /// </summary>
        public BackResult Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
        /// <summary>
        /// Starts true, but HistoryBackTest overwrites it with its own _changeToProfit flag on
        /// every selection, just before raising ResultSelected.
        /// </summary>
        private bool m_ChangeToProfitTab = true;
        public bool ChangeToProfitTab
        {
            get { return m_ChangeToProfitTab; }
            set { m_ChangeToProfitTab = value; }
        }
    }

    /// <summary>
    /// HistoryBackTest.xaml 的交互逻辑
    /// </summary>
    public partial class HistoryBackTest : UserControl
    {
        /// <summary>
        /// Bound list behind ResultList; after Add, row 0 is the newest entry.
        /// </summary>
        ObservableCollection<MHistoryBackTestResult> _dataSource = new ObservableCollection<MHistoryBackTestResult>();
        /// <summary>
        /// Normally true. The delete handler clears it only around its automatic reselect, so that
        /// reselect does not ask listeners to move to the profit tab.
        /// </summary>
        private bool _changeToProfit = true;
        public HistoryBackTest()
        {
            InitializeComponent();
            this.DataContext = this;
            // Listens for strategy changes so that a deleted strategy's stored result count can be
            // reset.
            QuantStrategyManager.OnQuantStrategyChanged?.Register(HandleStrategyChanged, this);
        }

        /// <summary>
        /// Bubbling, so containers above this control can handle ResultSelected without holding a
        /// reference to it.
        /// </summary>
        public static readonly RoutedEvent ResultSelectedEvent =
                EventManager.RegisterRoutedEvent("ResultSelected", RoutingStrategy.Bubble,
                    typeof(GenericRoutedEventHandler<MHistoryBackTestResult>), typeof(HistoryBackTest));

        /// <summary>
        /// 列表单选事件
        /// </summary>
        [Description("列表单选事件")]
        public event GenericRoutedEventHandler<MHistoryBackTestResult> ResultSelected
        {
            add
            {
                this.AddHandler(ResultSelectedEvent, value);
            }
            remove
            {
                this.RemoveHandler(ResultSelectedEvent, value);
            }
        }
        protected virtual void OnResultSelected(GenericRoutedEventArgs<MHistoryBackTestResult> args)
        {
            this.RaiseEvent(args);
        }

        public ObservableCollection<MHistoryBackTestResult> DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// A null list behaves like an empty one: the list ends with no rows, and ResultSelected is
        /// raised with a null value so that listeners clear their result view.
        /// </summary>
        public void SetData(List<BackResult> data)
        {
            var lst = new List<MHistoryBackTestResult>(); 
            data?.ForEach(e=>
            {
                var model = HandleResult(e);
                lst.Add(model);
            });
            _dataSource.UpdateEx(lst);
            if (DataSource.Count > 0)
            {
                // Setting row 0 runs ListBox_OnSelected, which raises ResultSelected for that row
                // when the selection actually changes.
                this.ResultList.SelectedIndex = 0;
            }
            else
            {
                OnResultSelected(new GenericRoutedEventArgs<MHistoryBackTestResult>(null, ResultSelectedEvent));
            }
        }

        /// <summary>
        /// data must not be null, because both HandleResult and data.sStrategyId dereference it.
        /// The new row goes to the top and is selected, and its ChangeToProfitTab is taken from
        /// _changeToProfit. The count and cache are updated afterwards.
        /// </summary>
        public void Add(BackResult data)
        {
            var item = HandleResult(data);
            this._dataSource.Insert(0, item);
            this.ResultList.SelectedIndex = 0;
            // Passes the list size after the insert, e.g. 5 when 4 rows were there before.
            QuantService.UpdataBackResultCount(data.sStrategyId, _dataSource.Count);
            //添加缓存
            QuantService.AddBackResultCache(data.sStrategyId, data);
        }

        /// <summary>
        /// lCostTime is divided by 1000.0 and shown as seconds rounded to two places, e.g. 1500
        /// gives "总计1.5秒". lResultTime is divided by 1000 and truncated to int before
        /// DateTimeUtil.GetDateTime.
        /// </summary>
        private MHistoryBackTestResult HandleResult(BackResult e)
        {
            var costTuser = e.lCostTime/1000.0;
            var model = new MHistoryBackTestResult()
            {
                StrategyId = e.sStrategyId,
                Result = e,
                Time = DateTimeUtil.GetDateTime((int)(e.lResultTime/1000)).ToString("yyyy-MM-dd HH:mm:ss"),
                Status = "已完成",
                CostTime = $"总计{Math.Round(costTuser,2)}秒",
            };
            // If stRunConfig is null, both ends become Convert.ToDateTime(null), which is
            // DateTime.MinValue, so the range reads "00010101--00010101".
            model.DateRange =Convert.ToDateTime(e.stRunConfig?.start_time).ToString("yyyyMMdd")+"--" +
                             Convert.ToDateTime(e.stRunConfig?.end_time).ToString("yyyyMMdd");
            // "F2" keeps two decimals, e.g. 0.1234 becomes "0.12". A null stIndicate leaves both
            // strings null.
            model.PnlRatio = e.stIndicate?.pnl_ratio.ToString("F2");
            model.MaxDrawdown = e.stIndicate?.max_drawdown.ToString("F2");
            return model;
        }
        private void BtnDelete_OnClick(object sender, RoutedEventArgs e)
        {
            // The button's Tag carries its row, so the handler knows which result to remove
            // without consulting the list selection.
            if ((e.OriginalSource as IconButton)?.Tag is MHistoryBackTestResult resultItem)
            {
                var rs = MessageLightDialog.ShowConfirm("是否永久删除记录?", "删除确认", MessageBoxButton.OKCancel);
                if (rs == MessageBoxResult.OK)
                {
                    QuantService.DeleteBackResultAsync(resultItem.Result.sStrategyId, resultItem.Result.lResultTime);
                    // If the removed row was the selected one, SelectedItem becomes null, and the
                    // next branch detects that.
                    this._dataSource.Remove(resultItem);
                    if (this.ResultList.SelectedItem == null&& DataSource.Count>0)
                    {
                        // Reselecting with the flag false makes the row's ChangeToProfitTab false,
                        // so MainPanel.HandleBackResult shows the result but stays on tab 1. The
                        // flag can be restored right after because WPF raises SelectionChanged
                        // synchronously inside the SelectedIndex setter.
                        _changeToProfit = false;
                        this.ResultList.SelectedIndex = 0;
                        _changeToProfit = true;
                    }
                    else if(DataSource.Count==0)
                    {
                        // The last row is gone, so a null selection is reported and listeners hide
                        // the result view.
                        OnResultSelected(new GenericRoutedEventArgs<MHistoryBackTestResult>(null, ResultSelectedEvent));
                    }
                    QuantService.UpdataBackResultCount(resultItem.Result.sStrategyId, _dataSource.Count);
                }
            }
        }

        /// <summary>
        /// Only the first added item is used. A change that only removes items raises nothing.
        /// </summary>
        private void ListBox_OnSelected(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as MHistoryBackTestResult;
                if (item == null) return;
                item.ChangeToProfitTab = _changeToProfit;
                OnResultSelected(new GenericRoutedEventArgs<MHistoryBackTestResult>(item, ResultSelectedEvent));
            }
        }

        /// <summary>
        /// The work is posted through Dispatcher.BeginInvoke so it runs on this control's UI thread
        /// whatever thread raised the event. Only Deleted is handled, and it resets that strategy's
        /// result count to 0.
        /// </summary>
        private void HandleStrategyChanged(QuantStrategyChangedArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (e.Status == QuantStrategyStatus.Deleted)
                {
                    QuantService.UpdataBackResultCount(e.GetStrategyId(), 0);
                }
            }));
        }
    }
}
