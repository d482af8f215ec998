/*
 * Draws monitor events of four E_MONITOR_TYPE kinds over an index K-line chart, grouped into
 * five-minute buckets. The constructor gets a short-wizard data handler for those types and
 * subscribes ShortWizardHandler_OnRefresh to it. It also copies the handler's settings into a
 * dictionary shared with the ExtraDataDailyLimitSingleDraw drawer. Each refresh either rebuilds or
 * extends allMonitorItems and timeGroups under a write lock, then queues DrawClick on the UI
 * thread; realtime pushes redraw at most once a minute. The drawer's click events place a tooltip,
 * setting checkboxes write back to the handler's config, and quote replies set
 * kLineChart.BaseStockInfo on the UI thread.
 */
using LANBENOR.ChartControls;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.Stare
{
    public partial class DailyLimitStareChart : UserControl, IDisposable
    {
        /// <summary>
        /// Wires the UI events, subscribes to short-wizard data for index code sh000001 at
        /// QuoteLevel.One, and loads the stored settings and filter states into the controls.
        /// </summary>
        public DailyLimitStareChart()
        {
            InitializeComponent();

            Loaded += DailyLimitStareChart_Loaded;
            SizeChanged += DailyLimitStareChart_SizeChanged;
            MouseDown += DailyLimitStareChart_MouseDown;

            dailyLimitDraw.OnClick += DailyLimitDraw_OnClick;

            // The handler is asked only for these four monitor types, so settingItems and every
            // refresh deal with just these kinds.
            List<int> typeids = new List<int>
            {
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT,
                (int)E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT,
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT,
                (int)E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT
            };

            this.shortWizardHandler = Singleton<ShortWizardCore>.Instance.GetShortWizardDataHandler("sh000001", QuoteLevel.One, typeids);

            this.shortWizardHandler.SubscribeShortWizard(new Action<ShortWizardEventArgs>(this.ShortWizardHandler_OnRefresh), this);

            // ToDictionary throws if SettingItems holds two entries with the same monitor type.
            // The drawer is given this same dictionary instance, not a copy.
            this.settingItems = this.shortWizardHandler.SettingItems.ToDictionary(f => (E_MONITOR_TYPE)f.eMonitorType, f => f);
            this.dailyLimitDraw.SettingItems = settingItems;

            // The two filter boxes start from the handler's stored config. Their Click handlers
            // are attached only after that, so setting the initial state here raises no Click.
            this.filterSTCheckBox.IsChecked = this.shortWizardHandler.IntradaySetttingConfig.FilterSTStock;
            this.filterNewCheckBox.IsChecked = this.shortWizardHandler.IntradaySetttingConfig.FilterNewStock;

            this.filterSTCheckBox.Click += new System.Windows.RoutedEventHandler(this.ZSTCheckBox_OnClick);
            this.filterNewCheckBox.Click += new System.Windows.RoutedEventHandler(this.ZSTCheckBox_OnClick);

            // A fresh Guid is used as the registration key each time an instance is built.
            SocketFactory.QuoteSocket.RegisterOnConnectChanged(Guid.NewGuid(), QuoteSocket_OnConnectChanged);

            // The vote button is shown only for the INVESTOR and PRO app versions and collapsed
            // for all others.
            switch (CoreConfig.CurrentAppVersion)
            {
                case AppNameEnum.INVESTOR:
                case AppNameEnum.PRO:
                    this.voteButton.Visibility = System.Windows.Visibility.Visible;
                    break;

                default:
                    this.voteButton.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }

        }

        /// <summary>
        /// After a reconnect, reloads the index quote if the chart has none yet. The five-second
        /// sleep runs on a pool thread via ThreadPoolManager, so the UI thread never blocks.
        /// </summary>
        private void QuoteSocket_OnConnectChanged(object sender, ConnectStatus e)
        {
            if (e == ConnectStatus.Connected)
            {
                Amib.Threading.Action action = new Amib.Threading.Action(() => {
                Thread.Sleep(5000);
                this.Dispatcher.BeginInvoke(
                () =>
                {
                    // Only acts when no base stock was set, for example when the first quote
                    // request went out while the socket was down.
                    if (this.kLineChart.BaseStockInfo == null)
                    {
                        // If the combo box was never filled, it is filled with the same four
                        // entries LoadCombox uses, and the first code is requested.
                        if (this.indexComboBox.SelectedValue != null)
                        {
                            this.GetQuote(this.indexComboBox.SelectedValue.ToString());
                        }
                        else
                        {
                            List<MComboBoxItem> items = new List<MComboBoxItem>
                            {
                                new MComboBoxItem
                                {
                                    Display="上证指数",
                                    Value= "sh000001"
                                },
                                new MComboBoxItem
                                {
                                    Display="深证成指",
                                    Value= "sz399001"
                                },
                                new MComboBoxItem
                                {
                                    Display="中小板指",
                                    Value= "sz399005"
                                },
                                new MComboBoxItem
                                {
                                    Display="创业板指",
                                    Value= "sz399006"
                                }
                            };

                            this.indexComboBox.ItemsSource = items;
                            this.indexComboBox.SelectedIndex = 0;

                            this.GetQuote("sh000001");
                        }
                    }
                });
                
                });
                ThreadPoolManager.QueueWorkItem(action);
            }
        }

        #region property[Private]

        /// <summary>
        /// Data source for monitor events, created in the constructor and unsubscribed in Dispose.
        /// </summary>
        private IShortWizardDataHandler shortWizardHandler;

        private ExtraDataDailyLimitSingleDraw dailyLimitDraw = new ExtraDataDailyLimitSingleDraw();

        /// <summary>
        /// Every item received since the last Initialize or TimeRefresh, including items whose
        /// bucket falls outside the trading window and so is skipped in timeGroups.
        /// </summary>
        private List<MonitorItem> allMonitorItems = new List<MonitorItem>();

        /// <summary>
        /// One entry per five-minute bucket end time, each holding items per monitor type. Entries
        /// are found by a linear Find on the time, in order of first arrival.
        /// </summary>
        private List<Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>>> timeGroups = new List<Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>>>();

        /// <summary>
        /// Guards the Loaded work so it runs once; WPF raises Loaded again whenever the control
        /// re-enters the visual tree.
        /// </summary>
        private bool isFirstLoad = true;

        /// <summary>
        /// Restarted on Initialize or TimeRefresh and after each throttled redraw; realtime
        /// refreshes redraw only once it shows at least 60000 ms.
        /// </summary>
        private Stopwatch drawStopwatch = new Stopwatch();

        /// <summary>
        /// Monitor type to setting item. It is replaced on UpdateSetting and read by the tooltip
        /// and the setting checkboxes.
        /// </summary>
        private Dictionary<E_MONITOR_TYPE, ShortWizardItemType> settingItems;

        /// <summary>
        /// Taken for writing around the whole refresh body, so concurrent refresh callbacks update
        /// the lists one at a time.
        /// </summary>
        private ReaderWriterLockSlim refreshLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Holds the latest argument raised by the drawer's click event.
        /// </summary>
        private DailyLimitSingleEventArg lastClickArg;

        #endregion

        #region property[EVENT]

        /// <summary>
        /// Tracks the full-screen toggle; OnFullStockScreenEvent reports each change to
        /// subscribers.
        /// </summary>
        private bool isFullScreen = false;
        public event Action<bool> OnFullStockScreenEvent;

        #endregion

        #region event[Private Method]

        /// <summary>
        /// Fills the combo box and requests the first index quote on the first Loaded only.
        /// </summary>
        private void DailyLimitStareChart_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isFirstLoad == true)
            {
                // 加载下拉列表
                this.LoadCombox();
                // 显示大盘
                this.GetQuote("sh000001");

                this.isFirstLoad = false;
            }
        }

        /// <summary>
        /// Fills the index combo box with four code entries and selects the first.
        /// </summary>
        private void LoadCombox()
        {
            List<MComboBoxItem> items = new List<MComboBoxItem>
            {
                new MComboBoxItem
                {
                    Display="上证指数",
                    Value="sh000001"
                },
                new MComboBoxItem
                {
                    Display="深证成指",
                    Value="sz399001"
                },
                new MComboBoxItem
                {
                    Display="中小板指",
                    Value="sz399005"
                },
                new MComboBoxItem
                {
                    Display="创业板指",
                    Value="sz399006"
                }
            };
            this.indexComboBox.ItemsSource = items;
            this.indexComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取加载指数
        /// </summary>
        /// <param name="code"></param>
        private void GetQuote(string code)
        {
            // The reply arrives in Rsp_GetQuoteAsync, which sets the chart's base stock on the UI
            // thread.
            QuoteCore.GetQuoteAsync(new List<string> { code }, this.Rsp_GetQuoteAsync, QuoteLevel.One);
        }

        /// <summary>
        /// Passes the item straight to the drawer.
        /// </summary>
        public void SetSelected(MonitorItem item)
        {
            this.dailyLimitDraw.SetSelected(item);
        }



        public void Dispose()
        {
            // A new delegate for the same method and target compares equal to the subscribed one,
            // so this removes the constructor's subscription.
            this.shortWizardHandler.UnsubscribeShortWizard(new Action<ShortWizardEventArgs>(this.ShortWizardHandler_OnRefresh), this);
        }

        private void DailyLimitStareChart_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Any click on the control closes the tooltip's popup.
            this.chartToolTip.popup.IsOpen = false;
        }

        private void DailyLimitStareChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A resize calls RestCanChange on the drawer, as DrawClick and the setting handlers
            // do.
            this.dailyLimitDraw.RestCanChange();
        }

        /// <summary>
        /// Applies one push from the short-wizard handler. Initialize and TimeRefresh rebuild the
        /// grouped data, UpdateSetting swaps settings and keeps the data, and other types add to
        /// it. The lock is released in finally even on the early returns.
        /// </summary>
        private void ShortWizardHandler_OnRefresh(ShortWizardEventArgs e)
        {
            try
            {
                this.refreshLock.EnterWriteLock();

                if (e.RefreshType == ShortWizardRefreshType.Initialize || e.RefreshType == ShortWizardRefreshType.TimeRefresh)
                {
                    this.allMonitorItems.Clear();
                    this.timeGroups.Clear();
                    this.drawStopwatch.Restart();

                    // HideStatus is called only for TimeRefresh, not for Initialize.
                    if (e.RefreshType == ShortWizardRefreshType.TimeRefresh)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() => this.kLineChart.HideStatus()));
                    }
                }
                else if (e.RefreshType == ShortWizardRefreshType.UpdateSetting)
                {
                    // The new settings' IsChecked values are copied into the existing item objects
                    // before the field is replaced, so objects already handed out carry the new
                    // checked state.
                    Dictionary<E_MONITOR_TYPE, ShortWizardItemType> newSettingItems = this.shortWizardHandler.SettingItems.ToDictionary(f => (E_MONITOR_TYPE)f.eMonitorType, f => f);
                    this.settingItems?.Values.ToList()?.ForEach(f =>
                    {
                        if (newSettingItems.TryGetValue((E_MONITOR_TYPE)f.eMonitorType, out ShortWizardItemType newItem))
                        {
                            f.IsChecked = newItem.IsChecked;
                        }
                    });
                    this.settingItems = newSettingItems;
                }

                List<MonitorItem> monitorItems = e.MonitorItems;

                // A null list with Initialize or TimeRefresh shows the chart's empty state; other
                // refresh types just keep the current data.
                if (monitorItems.IsNull())
                {
                    if (e.RefreshType == ShortWizardRefreshType.Initialize || e.RefreshType == ShortWizardRefreshType.TimeRefresh)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() => this.kLineChart.ShowEmpty()));
                    }
                    return;
                }

                this.allMonitorItems.AddRange(monitorItems);

                for (int i = 0; i < monitorItems.Count; i++)
                {
                    MonitorItem item = monitorItems[i];

                    // Turns the item's integer time into a DateTime so it can be rounded to a
                    // bucket.
                    DateTime itime = DateTimeUtil.ConvertFromHHmmssfff(item.iTime.ToString());

                    // Rounds up to the next five-minute mark; a time already on a mark moves a
                    // full bucket. For example, 09:31:12.500 gives 5 - 1 = 4, so the key is
                    // 09:35:00.000, while 09:35:00 gives 5 and the key is 09:40:00.
                    int minute = 5 - itime.Minute % 5;

                    DateTime timeKey = itime
                        .AddMinutes(minute)
                        .AddSeconds(-itime.Second)
                        .AddMilliseconds(-itime.Millisecond);

                    // Items whose bucket is 09:30 or earlier in the nine o'clock hour are not
                    // grouped; 09:25:40 rounds to 09:30 and is skipped.
                    if (timeKey.Hour == 9 && timeKey.Minute <= 30)
                    {
                        continue;
                    }

                    // Buckets after 15:00 are dropped, while 14:57 rounds to 15:00 and is kept.
                    if (timeKey.Hour == 15 &&
                        timeKey.Minute > 0)
                    {
                        continue;
                    }

                    E_MONITOR_TYPE monitorType = (E_MONITOR_TYPE)item.eMonitorType;

                    Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>> group = this.timeGroups.Find(f => f.Item1 == timeKey);

                    if (group == null)
                    {
                        // A new bucket starts with only the current item's type; other types are
                        // added as their items arrive.
                        group = new Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>>(timeKey, new Dictionary<E_MONITOR_TYPE, List<MonitorItem>>
                        {
                            [monitorType] = new List<MonitorItem>() { item }
                        });
                        this.timeGroups.Add(group);
                    }
                    else
                    {
                        var groupItems = group.Item2;
                        if (groupItems.TryGetValue(monitorType, out List<MonitorItem> typeItems))
                        {
                            typeItems.Add(item);
                        }
                        else
                        {
                            groupItems.Add(monitorType, new List<MonitorItem> { item });
                        }
                    }
                }

                // An empty list leaves no last item, so the method returns without a redraw.
                var lastItem = monitorItems.LastOrDefault();

                if (lastItem == null)
                {
                    return;
                }
                // Realtime pushes redraw only when the drawer allows it and a minute has passed
                // since the last redraw. Every other refresh type, UpdateSetting included, redraws
                // at once.
                if (e.RefreshType == ShortWizardRefreshType.RealtimeRefresh)
                {
                    if (this.dailyLimitDraw.CanChange && this.drawStopwatch.ElapsedMilliseconds >= 60000)
                    {
                        this.Dispatcher.BeginInvoke(new Action(this.DrawClick));
                        this.drawStopwatch.Restart();
                    }
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new Action(this.DrawClick));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
            }
            finally
            {
                this.refreshLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Hover shows and positions the tooltip; any other command hides it.
        /// </summary>
        private void DailyLimitDraw_OnClick(DailyLimitSingleEventArg arg)
        {
            this.lastClickArg = arg;

            if (arg.Command == CommandEnum.Hover)
            {
                this.chartToolTip.SetData(arg, this.settingItems);
                // Estimated tooltip width of 80 per non-empty type, used before the tooltip has
                // been measured; three non-empty types give 240.
                double width = arg.Data.Values.Count(f => f.Count > 0) * 80;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    ExpandDirection direction = ExpandDirection.Right;

                    // ActualWidth is 0 until the tooltip has been laid out, so the estimate stands
                    // in only on first show.
                    double toolTipWidth = this.chartToolTip.ActualWidth == 0 ? width : this.chartToolTip.ActualWidth;

                    double left = arg.Position.X - 2;

                    // If the tooltip would pass the chart's right edge, it flips to the left of
                    // the point. With X = 500, width 240 and right edge 600, left becomes 498 -
                    // 240 + 3 = 261.
                    if ((left + toolTipWidth) > arg.ChartRect.Right)
                    {
                        left = left - toolTipWidth + 3;
                        direction = ExpandDirection.Left;
                    }

                    Canvas.SetLeft(this.chartToolTip, left);
                    Canvas.SetTop(this.chartToolTip, arg.Position.Y + this.GetToolTipOffset(arg, direction));
                    this.chartToolTip.Visibility = Visibility.Visible;

                    // Queued at Loaded priority so the popup has been measured. If the popup is
                    // taller than the tooltip, the tooltip moves up by the difference, clamped to
                    // 0 at the top.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (this.chartToolTip.popup.ActualHeight > this.chartToolTip.ActualHeight)
                        {
                            double t = arg.Position.Y + this.GetToolTipOffset(arg, direction) - (this.chartToolTip.popup.ActualHeight - this.chartToolTip.ActualHeight);

                            if (t <= 0)
                            {
                                t = 0;
                            }

                            Canvas.SetTop(this.chartToolTip, t);
                        }
                    }), System.Windows.Threading.DispatcherPriority.Loaded);
                }), System.Windows.Threading.DispatcherPriority.Render);
            }
            else
            {
                this.chartToolTip.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Vertical offset of the tooltip from the point. Up gives +20. Otherwise the first
        /// non-empty type, checked from seal-up to open-down when expanding right and in reverse
        /// when expanding left, lifts it 20 per item, capped at five items, plus 5.
        /// </summary>
        private double GetToolTipOffset(DailyLimitSingleEventArg arg, ExpandDirection direction)
        {
            if (arg.Direction == ExpandDirection.Up)
            {
                return 20;
            }
            else
            {
                if (direction == ExpandDirection.Right)
                {
                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT, out List<MonitorItem> hssItems) && !hssItems.IsNull())
                    {
                        // For example, 3 items give -65 and 8 items give -105, the five-item cap.
                        return (-Math.Min(hssItems.Count, 5) * 20) - 5;
                    }

                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT, out List<MonitorItem> hfsItems) && !hfsItems.IsNull())
                    {
                        return (-Math.Min(hfsItems.Count, 5) * 20) - 5;
                    }

                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT, out List<MonitorItem> fssItems) && !fssItems.IsNull())
                    {
                        return (-Math.Min(fssItems.Count, 5) * 20) - 5;
                    }

                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT, out List<MonitorItem> sssItems) && !sssItems.IsNull())
                    {
                        return (-Math.Min(sssItems.Count, 5) * 20) - 5;
                    }
                }
                else
                {
                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT, out List<MonitorItem> sssItems) && !sssItems.IsNull())
                    {
                        return (-Math.Min(sssItems.Count, 5) * 20) - 5;
                    }

                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT, out List<MonitorItem> fssItems) && !fssItems.IsNull())
                    {
                        return (-Math.Min(fssItems.Count, 5) * 20) - 5;
                    }

                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT, out List<MonitorItem> hfsItems) && !hfsItems.IsNull())
                    {
                        return (-Math.Min(hfsItems.Count, 5) * 20) - 5;
                    }

                    if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT, out List<MonitorItem> hssItems) && !hssItems.IsNull())
                    {
                        return (-Math.Min(hssItems.Count, 5) * 20) - 5;
                    }
                }

                // No matching non-empty list leaves the tooltip level with the point.
                return 0;
            }
        }

        #region 图表设置

        private void IconButton_OnClick(object sender, RoutedEventArgs e)
        {
            var win = new DailyLimitStareInstructionsWindow();
            win.ShowDialog();
        }

        private void IconButton_OnClick_1(object sender, RoutedEventArgs e)
        {
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Home, HomeType.VOTE, true, string.Empty, null);
        }

        /// <summary>
        /// Assumes a selection exists; the reply goes to a separate handler that sets the chart's
        /// base stock.
        /// </summary>
        private void IndexComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string code = this.indexComboBox.SelectedValue.ToString();
            QuoteCore.GetQuoteAsync(new List<string> { code }, this.IndexComboBox_Rsp_GetQuoteAsync, QuoteLevel.One);
        }

        /// <summary>
        /// Leaving the chart's inner area makes the drawer hover its last item.
        /// </summary>
        private void KLineChart_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!this.IsMouseInKLineChart(e))
            {
                this.dailyLimitDraw.HoverLastItem();
            }
        }

        /// <summary>
        /// A null argument counts as inside. The inner area excludes a 20-pixel band at top and
        /// bottom; with height 300, Y must lie strictly between 20 and 280, and X strictly between
        /// 0 and the width.
        /// </summary>
        private bool IsMouseInKLineChart(MouseEventArgs e)
        {
            if (e == null)
            {
                return true;
            }

            Point p = e.GetPosition(this.kLineChart);

            double w = this.kLineChart.ActualWidth;

            double h = this.kLineChart.ActualHeight - 20;

            if (p.X <= 0 || p.X >= w || p.Y <= 20 || p.Y >= h)
            {
                return false;
            }
            return true;
        }

        private void RedrawButton_Click(object sender, RoutedEventArgs e)
        {
            this.DrawClick();
        }
        private void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            // Refresh is queued at Render priority after opening the popup, so the popup's child
            // checkboxes are searched once the opened popup has been processed.
            this.settingPopup.IsOpen = true;
            this.Dispatcher.BeginInvoke(new Action(this.RefreshSettingCheckBoxes), System.Windows.Threading.DispatcherPriority.Render);
        }

        private void RefreshSettingCheckBoxes()
        {
            VisualTreeOper.GetLogicChildObjects<CheckBox>(this.settingPopup)?.ForEach(this.RefreshSettingCheckBox);
        }

        /// <summary>
        /// A Tag that names a monitor type mirrors that type's IsChecked, or unchecks the box when
        /// the type has no setting. Tags that don't parse leave the box as it is.
        /// </summary>
        private void RefreshSettingCheckBox(CheckBox item)
        {
            if (Enum.TryParse(item.Tag.ToString(), out E_MONITOR_TYPE monitorType) == true)
            {
                if (this.settingItems.TryGetValue(monitorType, out ShortWizardItemType itemType) == true)
                {
                    item.IsChecked = itemType.IsChecked;
                }
                else
                {
                    item.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Toggles full screen: raises the event, swaps the button images and tooltip text, and
        /// hides the plate chart and setting panel in full screen, showing them again on exit.
        /// </summary>
        private void Fold_Click(object sender, RoutedEventArgs e)
        {
            if (this.isFullScreen == false)
            {
                this.OnFullStockScreenEvent?.Invoke(true);
                this.isFullScreen = true;
                this.fullScreenButton.ImagePath = @"images/home_onebar_gotosmallform_default.png";
                this.fullScreenButton.ImagePathFocus = @"images/home_onebar_gotosmallform_hover.png";
                this.ShowSettingWindow(false);
                this.fullScreenButton.ToolTip = "退出全屏";
            }
            else
            {
                this.OnFullStockScreenEvent?.Invoke(false);
                this.isFullScreen = false;
                this.fullScreenButton.ImagePath = @"images/home_onebar_gotosmallform_hover.png";
                this.fullScreenButton.ImagePathFocus = @"images/home_onebar_gotosmallform_default.png";
                this.fullScreenButton.ToolTip = "全屏显示";
                this.ShowSettingWindow(true);
            }
        }

        /// <summary>
        /// Checks every monitor type, syncs the popup checkboxes, stores the config and subscribes
        /// again, as a single checkbox change does.
        /// </summary>
        private void BackAll_Click(object sender, RoutedEventArgs e)
        {
            this.dailyLimitDraw.RestCanChange();

            this.settingItems?.Values.ToList().ForEach(f => f.IsChecked = true);

            this.RefreshSettingCheckBoxes();
            this.shortWizardHandler.StoreSettingConfig();
            this.shortWizardHandler.SubscribeShortWizard(new Action<ShortWizardEventArgs>(this.ShortWizardHandler_OnRefresh), this);
        }
        /// <summary>
        /// Serves both the monitor-type checkboxes and the two filter boxes, told apart by Tag. A
        /// Tag that parses to a type missing from settingItems does nothing. Tags "ZS" and "NS"
        /// switch the ST and new-stock filters on the handler.
        /// </summary>
        private void ZSTCheckBox_OnClick(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            bool isChecked = checkBox.IsChecked.Value;

            if (Enum.TryParse(checkBox.Tag.ToString(), out E_MONITOR_TYPE monitorType) == true)
            {
                if (this.settingItems.TryGetValue(monitorType, out ShortWizardItemType itemType) == true)
                {
                    // The new checked state is stored before subscribing again, so the handler
                    // works from the updated config.
                    this.dailyLimitDraw.RestCanChange();

                    itemType.IsChecked = isChecked;
                    this.shortWizardHandler.StoreSettingConfig();
                    this.shortWizardHandler.SubscribeShortWizard(new Action<ShortWizardEventArgs>(this.ShortWizardHandler_OnRefresh), this);
                }
            }
            else
            {
                if (checkBox.Tag.ToString() == "ZS")
                {
                    this.shortWizardHandler.FilterSTStock(isChecked);
                }
                else if (checkBox.Tag.ToString() == "NS")
                {
                    this.shortWizardHandler.FilterNewStock(isChecked);
                }
            }
        }

        /// <summary>
        /// Calls RestCanChange on the drawer, then asks the price layer to recalculate and redraw.
        /// </summary>
        private void DrawClick()
        {
            this.dailyLimitDraw.RestCanChange();
            this.kLineChart.price.ForceDraw(isRecalculate: true, force: false);
        }

        private void ShowSettingWindow(bool show)
        {
            if (show)
            {
                this.plateChart.Show();
                this.settingPanel.Show();
            }
            else
            {
                this.plateChart.Collapse();
                this.settingPanel.Collapse();
            }
        }
        #endregion

        #endregion
        #region private

        /// <summary>
        /// Handles quote replies for a combo box selection; null at any level of the reply is
        /// skipped.
        /// </summary>
        private void IndexComboBox_Rsp_GetQuoteAsync(Response<QuoteRsp> response)
        {
            response?.Data?.vSecQuote?.ForEach(this.IndexComboBox_Rsp_GetQuoteAsync);
        }

        private void IndexComboBox_Rsp_GetQuoteAsync(SecQuote item)
        {
            // Dispatched so the chart property is set on the UI thread whatever thread the
            // callback runs on.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.kLineChart.BaseStockInfo = item;
            }));
        }

        /// <summary>
        /// Handles replies from GetQuote the same way: each returned quote sets the chart's base
        /// stock on the UI thread.
        /// </summary>
        private void Rsp_GetQuoteAsync(Response<QuoteRsp> response)
        {
            response?.Data?.vSecQuote?.ForEach(this.Rsp_GetQuoteAsync);
        }

        private void Rsp_GetQuoteAsync(SecQuote item)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.kLineChart.BaseStockInfo = item;
            }));
        }

        #endregion
    }
}
