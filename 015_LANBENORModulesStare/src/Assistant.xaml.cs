/*
 * Drives a market-watch panel made of three parts: a speed chart (ms), a plate speed-ranking panel
 * (quantSpeedPlate) and a set of tabbed strategy grids. InitData starts a TimerThread that keeps
 * calling SendRequest. Depending on templateId, SendRequest either asks the quant service for
 * unusual-move details or builds quote rows for the user's self-selected stocks. Each callback
 * queues its result onto the dispatcher thread and feeds ms, and every request also refreshes the
 * plate ranking. Filter radios and checkboxes change flags on every MarketAssistantSortStrategy,
 * reload the visible grid and pass matching flags to ms. Mark settings live in two local tables,
 * one per mode, while market filters and grid sort orders are kept through global singletons and
 * restored at construction.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.Stare
{
    public partial class Assistant : AIModuleBase, ITabItemStockNotification, ISelection
    {
        /// <summary>
        /// Polling timer, created only on the first-load path of InitData and null before that.
        /// This is why WaitTimer, AbortTimer and the filter handlers reach it through
        /// null-conditional calls.
        /// </summary>
        private TimerThread timer;
        /// <summary>
        /// Shared flag that every timer tick passes by reference to
        /// ThreadUtility.InterLockedHandled together with SendRequest. No other code touches it.
        /// </summary>
        private int requestFlag;
        /// <summary>
        /// Mode selector. 0 selects the unusual-detail request and the lsMarkParam rows; 1 selects
        /// the self-selected quote request and the lsMarkParamSelf rows. Only rdo_Self_Click
        /// changes it, and every chart update carries it.
        /// </summary>
        private int templateId;
        /// <summary>
        /// Raised with the selected quote when a grid row is selected or a group tab changes. The
        /// argument carries null when the new tab has no selected stock.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;
        /// <summary>
        /// Last value passed to ms.SetFilterOver. After first load or a mode switch it copies
        /// filterSZ in mode 0 and filterSH in mode 1. The two market radios set it directly to
        /// false or true.
        /// </summary>
        private bool filterOver = true;
        /// <summary>
        /// Starts true and is only ever assigned true, so the limit reset in chb_All_Checked runs
        /// on each check.
        /// </summary>
        private bool isFilterCondition = true;
        /// <summary>
        /// Minute window used both for the eSpeedType request field and by GetSpeedValue when
        /// building mode-1 rows.
        /// </summary>
        private E_UNUSUAL_SPEED_TYPE speedType = E_UNUSUAL_SPEED_TYPE.FIVE_MIN;
        /// <summary>
        /// Cached rows of the TMarkParam table, used while templateId is 0. LoadMarkParam fills it
        /// and UpdateData reloads it.
        /// </summary>
        private List<TMarkParam> lsMarkParam;
        /// <summary>
        /// Cached rows of the TMarkParamSelf table, used while templateId is 1. It is filled and
        /// reloaded the same way as lsMarkParam.
        /// </summary>
        private List<TMarkParamSelf> lsMarkParamSelf;
        /// <summary>
        /// Stored together with filterSH as "x|y", where each part is 1 or 0. filterSZ is the first
        /// part and applies in mode 0; filterSH is the second part and applies in mode 1.
        /// </summary>
        private bool filterSZ = true;
        private bool filterSH = true;

        /// <summary>
        /// Holds all nine strategies built by LoadData, so the filter handlers can change every tab
        /// at once. InitSortStrategy also matches saved sorts against it by Type name.
        /// </summary>
        protected List<MarketAssistantSortStrategy> StrategyList = new List<MarketAssistantSortStrategy>();
        /// <summary>
        /// Holds eight grids: every strategy grid except gridAssistantUnusualPlate.
        /// InitSortStrategy matches saved sorts against it by control Name, so a saved sort can set
        /// the default sort of any of these but never of the unusual-plate grid.
        /// </summary>
        protected List<AIQuoteStrategyGrid> StrategyGrids = new List<AIQuoteStrategyGrid>();

        /// <summary>
        /// Parameterless form: runs with the Stare_Assistant module id and no window id.
        /// </summary>
        public Assistant() : this(ModuleIdEnum.Stare_Assistant, null)
        {
        }

        /// <summary>
        /// Order matters here. LoadData attaches strategies and applies saved sorts before InitData
        /// sends the first request and starts the timer. The visibility handler is attached only
        /// after InitData, so on the first-load path it finds timer already created.
        /// </summary>
        public Assistant(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();
            StareResources.Merge();

            // Removing the handler before the later += keeps this instance subscribed at most once
            // to the shared chart singleton's DateUpdate event.
            Singleton<MarketStrengthChartVm>.Instance.DateUpdate -= ms_DateUpdate;

            // AssignListName becomes the Tag of crosslink messages sent on double-click.
            // Group_SelectionChanged later replaces it with the selected group tab's header.
            IsAssignList = true;
            AssignListName = "自选股";

            LoadData();

            InitData();

            IsVisibleChanged += Assistant_IsVisibleChanged;

            Singleton<MarketStrengthChartVm>.Instance.DateUpdate += ms_DateUpdate;

            Singleton<MarketStrengthChartVm>.Instance.ActiveUpdate();

            SetSingletonID(windowId);

            // Without PlateAndStocks authority, the plate-and-stock radio and the tab whose Name
            // is "PlateTurn" keep their XAML visibility. With it, both become visible, and other
            // tabs are untouched.
            if (DataCenterContext.IsAllowed(AuthorityEnum.PlateAndStocks))
            {
                this.rdo_PlateAndStock.Visibility = Visibility.Visible;
                foreach (var item in this.tab_MarketAssistant.Items)
                {
                    if (item is HdTabItem tabItem && tabItem.Name == "PlateTurn")
                    {
                        tabItem.Visibility = Visibility.Visible;
                    }
                }
            }

            // LoadMarkParam runs after InitData has already sent the first request, so that
            // request uses the FIVE_MIN initial speedType. The stored speed setting takes effect
            // from the next request on.
            LoadMarkParam();
        }

        /// <summary>
        /// Adapter for the chart singleton's DateUpdate event. It formats the DateTime and forwards
        /// it to the string overload, which reloads the grid in the selected tab.
        /// </summary>
        private void ms_DateUpdate(DateTime dt)
        {
            ms_DateUpdate(dt.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        private void ms_DateUpdate(string date)
        {
            DateTime dt;
            // RefreshStrategy runs whether or not TryParseExact succeeds.
            DateTime.TryParseExact(date, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dt);
            RefreshStrategy();
        }

        /// <summary>
        /// Pauses polling while the panel is hidden and resumes it when shown. Start(false) is the
        /// same call InitData uses on later loads.
        /// </summary>
        private void Assistant_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue) //当控件切换到显示时，自动刷新时间
            {
                this.timer.Start(false);
            }
            else
            {
                this.timer.Wait();
            }
        }

        private void LoadMarkParam()
        {
            // Each of the two tables is seeded only when its query returns null or no rows. Once
            // rows exist they are used as stored, so self-selected groups added later are not
            // appended here.
            lsMarkParam = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>();
            if (lsMarkParam == null || lsMarkParam.Count == 0)
            {
                // Default rows for mode 0. The MUTUAL entries are on/off marks that start with
                // IsChecked false. The PAGEPARAM entries carry numeric thresholds whose Value
                // equals DefaultValue, the field chb_All_Unchecked restores from.
                lsMarkParam = new List<TMarkParam>()
                {
                    new TMarkParam() { Name = "遗漏涨停股", Guid = "2C4A90E1-4115-412B-B8C6-2E41F14AFA55", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false },//遗漏涨停/跌停
                    new TMarkParam() { Name = "遗漏跌停股", Guid = "2071E352-E205-49BB-8927-4D5CD59B35BC", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},
                    new TMarkParam() { Name = "放量股", Guid = "CDB476D4-5E09-4895-B6CC-CDA37A154765", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},//放量/缩量
                    new TMarkParam() { Name = "缩量股", Guid = "00000000-0000-0000-0000-000000000001", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},
                    new TMarkParam() { Name = "挂单强大", Guid = "2FC8392C-4F26-4D6C-A123-217BE258A38C", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},//挂单大/小
                    new TMarkParam() { Name = "挂单薄弱", Guid = "999BDFC2-FEF2-4FDF-A04F-BA1BCCBB0561", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},
                    new TMarkParam() { Name = "日内买", Guid = "94319E62-6F50-4CE6-B0C5-6EA0DEC6A121", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},//日内买/卖
                    new TMarkParam() { Name = "日内卖", Guid = "FF02AA7A-5EB7-4E13-90BA-60F1ED13EAD9", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},
                    new TMarkParam() { Name = "活跃买", Guid = "7C64E205-F6F4-462C-9673-D8CCE66A8146", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},//活跃买/卖
                    new TMarkParam() { Name = "活跃卖", Guid = "9B0F1F7B-5719-47A6-8ED6-0D32CA25B214", IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},
                    new TMarkParam() { Name = "科创板", Guid = MarkParamGuidDefine.HAS_KC_BOARD, IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},
                    new TMarkParam() { Name = "创业板", Guid = MarkParamGuidDefine.HAS_CYB_BOARD, IsChecked = false, Group = E_Mark_Group.MUTUAL, DefaultCheck = false},
                    new TMarkParam() { Name = "均量放大股", Guid = "C7B46A06-BD55-46C0-86C9-C9A7CB5AE3C5", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParam() { Name = "股本小于", Guid = "2D332F1F-2AE8-4E91-8769-2175646CB488", Value = 20000, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 20000},
                    new TMarkParam() { Name = "均量放大倍数", Guid = "A13F2D11-F21F-4703-AEDE-AADFBFF9B882", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                    new TMarkParam() { Name = "均量萎缩股", Guid = "7D32D714-78CD-4ABE-BB70-54435DD4B738", Value = 1, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 1},
                    new TMarkParam() { Name = "均量萎缩倍数", Guid = "41E6E75E-6621-4DE5-9B70-725409CC2BF1", Value = 1, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 1},
                    new TMarkParam() { Name = "速度异动股涨幅", Guid = "0589706B-5B2F-4972-8A7D-D49F669E07B9", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                    new TMarkParam() { Name = "5分钟速度异动股", Guid = "BCFB7CE9-31AD-4B0A-9739-37C88E8C44A2", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                    new TMarkParam() { Name = "量比大于", Guid = "7E2C2278-A80C-4D26-B704-CEAF67A34FA2", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParam() { Name = "日内买手数总和大于", Guid = "306CCDD1-77AD-4B58-9C68-291A7A1A55A5", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParam() { Name = "日内卖手数总和大于", Guid = "6DC58B5F-03B3-433A-8D3C-99C310B9510E", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                };
                // Group rows come from the self-selected stock data. When that data is null or has
                // no groups, only the header row below is added.
                ProSecInfoList proSecInfoList = DataCenterContext.Get<IBaseData>().SelfSelectedStock; //所有自选股
                // Header row for the group section. It has an empty Guid, unlike the group rows,
                // which take each group's sGroupId.
                lsMarkParam.Add(new TMarkParam() { Name = "筛选自选股分组", Guid = string.Empty, IsChecked = false, Group = E_Mark_Group.GROUP });
                if (proSecInfoList != null)
                {
                    //所有自选股分组
                    if (proSecInfoList.vGroupInfo?.Count > 0)
                    {
                        foreach (GroupInfo group in proSecInfoList.vGroupInfo)
                        {
                            // Groups flagged isDel are skipped, so only live groups become rows.
                            if (!group.isDel)
                            {
                                lsMarkParam.Add(new TMarkParam() { Name = group.sGroupName, Guid = group.sGroupId, IsChecked = false, Group = E_Mark_Group.GROUP });
                            }
                        }
                    }
                }
                // Writes the seeded list so the next query returns rows and seeding is not
                // repeated.
                DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParam>(lsMarkParam);
            }

            lsMarkParamSelf = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParamSelf>();
            if (lsMarkParamSelf == null || lsMarkParamSelf.Count == 0)
            {
                // Mode-1 defaults hold only PAGEPARAM thresholds, with no MUTUAL marks. Here the
                // two shrink entries start at 0, whereas the mode-0 table starts them at 1.
                lsMarkParamSelf = new List<TMarkParamSelf>()
                {
                    new TMarkParamSelf() { Name = "均量放大股", Guid = "C7B46A06-BD55-46C0-86C9-C9A7CB5AE3C5", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParamSelf() { Name = "股本小于", Guid = "2D332F1F-2AE8-4E91-8769-2175646CB488", Value = 20000, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 20000},
                    new TMarkParamSelf() { Name = "均量放大倍数", Guid = "A13F2D11-F21F-4703-AEDE-AADFBFF9B882", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                    new TMarkParamSelf() { Name = "均量萎缩股", Guid = "7D32D714-78CD-4ABE-BB70-54435DD4B738", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParamSelf() { Name = "均量萎缩倍数", Guid = "41E6E75E-6621-4DE5-9B70-725409CC2BF1", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParamSelf() { Name = "速度异动股涨幅", Guid = "0589706B-5B2F-4972-8A7D-D49F669E07B9", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                    new TMarkParamSelf() { Name = "5分钟速度异动股", Guid = "BCFB7CE9-31AD-4B0A-9739-37C88E8C44A2", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                    new TMarkParamSelf() { Name = "量比大于", Guid = "7E2C2278-A80C-4D26-B704-CEAF67A34FA2", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParamSelf() { Name = "日内买手数总和大于", Guid = "306CCDD1-77AD-4B58-9C68-291A7A1A55A5", Value = 0, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 0},
                    new TMarkParamSelf() { Name = "日内卖手数总和大于", Guid = "6DC58B5F-03B3-433A-8D3C-99C310B9510E", Value = 10, Group = E_Mark_Group.PAGEPARAM, DefaultValue = 10},
                };
                ProSecInfoList proSecInfoList = DataCenterContext.Get<IBaseData>().SelfSelectedStock; //所有自选股
                // Unlike the mode-0 table, the header row and every group row here start checked.
                lsMarkParamSelf.Add(new TMarkParamSelf() { Name = "筛选自选股分组", Guid = string.Empty, IsChecked = true, Group = E_Mark_Group.GROUP });
                if (proSecInfoList != null)
                {
                    //所有自选股分组
                    if (proSecInfoList.vGroupInfo?.Count > 0)
                    {
                        foreach (GroupInfo group in proSecInfoList.vGroupInfo)
                        {
                            if (!group.isDel)
                            {
                                lsMarkParamSelf.Add(new TMarkParamSelf() { Name = group.sGroupName, Guid = group.sGroupId, IsChecked = true, Group = E_Mark_Group.GROUP });
                            }
                        }
                    }
                }
                DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParamSelf>(lsMarkParamSelf);
            }
            // speedType depends on templateId and on the list just loaded, so it is computed only
            // after both tables are filled.
            SetSpeedType();
        }

        /// <summary>
        /// 设置速度异动时间类型
        /// </summary>
        private void SetSpeedType()
        {
            // Looks up the row named "5分钟速度异动股" in the current mode's list and converts its Value;
            // a missing row gives FIVE_MIN. With the seeded rows the Value is 10, so SetType
            // yields TEN_MIN until the user saves another value.
            TMarkParam speedParam;
            //全部
            if (templateId == 0)
            {
                speedParam = lsMarkParam.Find(x => x.Name == "5分钟速度异动股");
                if (speedParam == null)
                {
                    //默认selected 5
                    speedType = E_UNUSUAL_SPEED_TYPE.FIVE_MIN;
                    return;
                }
                speedType = SetType(speedParam.Value);
            }
            else
            {
                TMarkParamSelf speedParamSelf = lsMarkParamSelf.Find(x => x.Name == "5分钟速度异动股");
                if (speedParamSelf == null)
                {
                    speedType = E_UNUSUAL_SPEED_TYPE.FIVE_MIN;
                    return;
                }
                speedType = SetType(speedParamSelf.Value);
            }
        }

        /// <summary>
        /// Maps a stored minute count to the enum. 1, 3, 5, 10 and 15 each have their own value;
        /// anything else, for example 0 or 7, falls back to FIVE_MIN, so any stored number still
        /// produces a valid request.
        /// </summary>
        private E_UNUSUAL_SPEED_TYPE SetType(int speed)
        {
            switch (speed)
            {
                case 1:
                    return E_UNUSUAL_SPEED_TYPE.ONE_MIN;
                case 3:
                    return E_UNUSUAL_SPEED_TYPE.THREE_MIN;
                case 5:
                    return E_UNUSUAL_SPEED_TYPE.FIVE_MIN;
                case 10:
                    return E_UNUSUAL_SPEED_TYPE.TEN_MIN;
                case 15:
                    return E_UNUSUAL_SPEED_TYPE.FIFTEEN_MIN;
                default:
                    return E_UNUSUAL_SPEED_TYPE.FIVE_MIN;
            }
        }

        public void InitData()
        {
            // Only the first call reads the stored filters, sends a first request and creates the
            // timer. Later calls just restart the existing timer.
            if (base.isFirstLoad)
            {
                //筛选主板、创业板，上次用户离开界面一直是这样的值
                var filterStareOver = Singleton<GlobalSettingsManager>.Instance.GetStearFilterOver();
                // The stored string needs two parts split by '|'. For example, "1|0" gives
                // filterSZ true and filterSH false; any part other than "1" reads as false.
                filterSZ = filterStareOver.Split('|')[0] == "1" ? true : false;
                filterSH = filterStareOver.Split('|')[1] == "1" ? true : false;
                // templateId is still 0 at this point, so the mode-0 flag seeds filterOver and the
                // market checkbox.
                filterOver = filterSZ;
                ms.SetFilterOver(filterOver);
                chb_FilterMarket.IsChecked = filterSZ;
                // Sends once directly, so the chart is filled without waiting on the timer.
                SendRequest();

                // Creates the polling timer with a 5 * 1000 interval and OnTimerRequestHandler as
                // its callback. isFirstLoad is cleared after Start, from which point WaitTimer and
                // AbortTimer act on the timer.
                timer = new TimerThread(5 * 1000, OnTimerRequestHandler, null, null, null);
                timer.Start(false);
                base.isFirstLoad = false;
            }
            else
            {
                timer.Start(false);
            }
        }

        public void WaitTimer()
        {
            // Does nothing until InitData has created the timer and cleared isFirstLoad.
            if (!base.isFirstLoad)
            {
                timer?.Wait();
            }
        }

        public void AbortTimer()
        {
            // Guarded the same way as WaitTimer.
            if (!base.isFirstLoad)
            {
                timer?.Abort();
            }
        }

        public void RefreshStrategy()
        {
            // Reloads only the grid in the selected tab, and only when that tab's content is an
            // AIQuoteStrategyGrid.
            if (this.tab_MarketAssistant.SelectedItem is TabItem item && item.Content is AIQuoteStrategyGrid dataGrid)
            {
                dataGrid.LoadData(true);
            }
        }

        public void UnSelected()
        {
        }

        public void Selected()
        {
        }

        private void OnTimerRequestHandler()
        {
            // Each tick hands SendRequest to ThreadUtility.InterLockedHandled together with
            // requestFlag by reference.
            ThreadUtility.InterLockedHandled(SendRequest, ref requestFlag);
        }

        private void SendRequest()
        {
            // In mode 0 the server supplies the unusual-move list, which reaches ms through
            // OnFindPlateRequestCallBack. In mode 1 the list is built locally from quotes in
            // OnUpdateQuoteCallBack.
            if (templateId == 0)
            {
                DataCenterContext.Get<IQuantDataService>().GetUnusualDetailAsync(new UnusualDetailReq()
                {
                    iAccountID = (int)DataCenterContext.AccountInfo.iAccountId,
                    iReqType = 2, //0-涨幅速度、1-上涨速度、2-下跌速度、3-5日涨停股
                    eSpeedType = (int)speedType, //速度时间段 0-1m 1-3m 2-5m 3-10m 4-15m
                }, OnFindPlateRequestCallBack);
            }
            else
            {
                IBaseData baseData = DataCenterContext.Get<IBaseData>();
                ProSecInfoList proSecInfoList = baseData.SelfSelectedStock;
                // If the self-selected data is not there yet, the chart is cleared through the
                // error handler. The method then returns before FindPlateKScrollRise, so the plate
                // ranking is not refreshed on that tick.
                if (proSecInfoList == null)  //自选股
                {
                    // 检查数据是否初始化，用于自选股数据初始化，有时候取自选股函数还没调用，viewmodel构造函数执行了
                    Dispatcher.BeginInvoke(new Action(OnFindPlateRequestError));
                    return;
                }

                // Codes come from the top-level list and from every live group, keeping stocks
                // only (E_ST_STOCK). The same code can appear in both places.
                List<string> ls = new List<string>();
                //所有自选股
                proSecInfoList.vProSecInfo?.Where(s =>
                {
                    return s.StockType == E_SEC_TYPE.E_ST_STOCK;
                }).ToList().ForEach(s => { ls.Add(s.sDtSecCode); });

                //所有自选股分组
                if (proSecInfoList.vGroupInfo?.Count > 0)
                {
                    foreach (GroupInfo group in proSecInfoList.vGroupInfo)
                    {
                        // Deleted groups and groups with a null or empty vGroupSecInfo add
                        // nothing.
                        if (!group.isDel && group.vGroupSecInfo != null && group.vGroupSecInfo?.Count > 0)
                        {
                            group.vGroupSecInfo.Where(v => v.StockType == E_SEC_TYPE.E_ST_STOCK).ToList().ForEach(v => ls.Add(v.sDtSecCode));
                        }
                    }
                }
                if (ls.Count > 0)
                {
                    // Example: top-level codes A and B plus a group holding B and C give A, B, B,
                    // C, which shrinks to A, B, C before one quote request.
                    ls = ls.Distinct().ToList();
                    QuoteCore.GetQuoteAsync(ls, OnUpdateQuoteCallBack, QuoteLevel.All);
                }
                else
                {
                    // With no stock codes at all, the chart receives null, so rows left from mode
                    // 0 do not stay.
                    Dispatcher.BeginInvoke(new Action(OnSpeedDetailRequestError));
                }
            }
            // Runs in both modes on every tick except the early return for missing self-selected
            // data.
            FindPlateKScrollRise();
        }

        private float GetSpeedValue(OtherData stOtherData)
        {
            // Picks the change-speed field that matches speedType; for example, THREE_MIN reads
            // fThreeMinChangeSpeed. Any other enum value falls back to the five-minute field.
            switch (speedType)
            {
                case E_UNUSUAL_SPEED_TYPE.ONE_MIN:
                    return stOtherData.fOneMinChangeSpeed;
                case E_UNUSUAL_SPEED_TYPE.THREE_MIN:
                    return stOtherData.fThreeMinChangeSpeed;
                case E_UNUSUAL_SPEED_TYPE.FIVE_MIN:
                    return stOtherData.fFiveMinChangeSpeed;
                case E_UNUSUAL_SPEED_TYPE.TEN_MIN:
                    return stOtherData.fTenMinChangeSpeed;
                case E_UNUSUAL_SPEED_TYPE.FIFTEEN_MIN:
                    return stOtherData.fFifteenMinChangeSpeed;
                default:
                    return stOtherData.fFiveMinChangeSpeed;
            }
        }

        /// <summary>
        /// Kxx速度涨幅排行
        /// </summary>
        private void FindPlateKScrollRise()
        {
            // Requests the plate speed ranking for the current account; the reply goes to
            // OnPlateSpeedDetailCallBack.
            PCPlateSpeedDetailReq speedReq = new PCPlateSpeedDetailReq()
            {
                iAccountID = (int)DataCenterContext.AccountInfo.iAccountId,
            };
            DataCenterContext.Get<IQuantDataService>().GetPCPlateSpeedDetailAsync(speedReq, OnPlateSpeedDetailCallBack);
        }

        /// <summary>
        /// The chart receives the answer's list with the current templateId; a failed response gives
        /// it null, so no earlier data stays on screen.
        /// </summary>
        private void OnFindPlateRequestCallBack(Response<UnusualDetailRsp> result)
        {
            // Success needs a non-null response, ErrorCode 0 and non-null Data. Both branches
            // queue their work through Dispatcher.BeginInvoke, so ms is touched on the dispatcher
            // thread whichever thread runs the callback.
            if (result != null && result.ErrorCode == 0 && result.Data != null)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // templateId is read when the queued action runs, not when the reply arrived.
                    // If the mode switches in between, the data is passed with the new mode's
                    // value.
                    ms.UpdateData(result.Data.vUnusualDetailInfo, templateId);
                }));
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(OnFindPlateRequestError));
            }
        }

        private void OnUpdateQuoteCallBack(Response<QuoteRsp> response)
        {
            // Any failure, and a reply with no quotes, falls through to the null update after the
            // if.
            if (response?.ErrorCode == 0 && response.Data != null)
            {
                if (response.Data.vSecQuote?.Count > 0)
                {
                    List<UnusualDetailInfo> ls = new List<UnusualDetailInfo>();
                    foreach (SecQuote item in response.Data.vSecQuote)
                    {
                        // Quotes missing a code or a name are dropped. If every quote is dropped,
                        // an empty list rather than null reaches ms.
                        if (!string.IsNullOrEmpty(item.SecCode) && !string.IsNullOrEmpty(item.sSecName))
                        {
                            UnusualDetailInfo unusual = new UnusualDetailInfo();
                            // The row code comes from sDtSecCode, the same code form SendRequest
                            // used to build the request list.
                            unusual.sSecCode = item.sDtSecCode;
                            unusual.sSecName = item.sSecName;
                            unusual.fNow = item.fNow;
                            // fPreClose is filled from fClose and fTurnOver from fFhsl.
                            // f5MinRisingSpeed holds whichever window speedType selects, not
                            // necessarily five minutes.
                            unusual.fPreClose = item.fClose;
                            unusual.fTurnOver = item.fFhsl;
                            unusual.f5MinRisingSpeed = GetSpeedValue(item.stOtherData);
                            unusual.fCirculationmarketvalue = item.fCirculationmarketvalue;
                            // Each quote-built row gets an empty plate list, never null.
                            unusual.vUnusualPlateInfo = new List<UnusualPlateInfo>();
                            ls.Add(unusual);
                        }
                    }
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ms.UpdateData(ls, templateId);
                    }));
                    // Returning here keeps the success path from also running the clearing call
                    // below.
                    return;
                }
            }
            Dispatcher.BeginInvoke(new Action(OnUpdateQuoteRequestError));  //一定要调用一下，不然刷新失败，一直显示在旧页签下
        }

        private void OnUpdateQuoteRequestError()
        {
            // The three error handlers all pass null with the current templateId. They differ only
            // in which failure calls them: a failed quote reply; a failed unusual-detail reply or
            // missing self-selected data; or an empty code list.
            ms.UpdateData(null, templateId);
        }

        private void OnFindPlateRequestError()
        {
            ms.UpdateData(null, templateId);
        }

        private void OnSpeedDetailRequestError()
        {
            ms.UpdateData(null, templateId);
        }

        /// <summary>
        /// 处理板块速度排行响应
        /// </summary>
        /// <param name="result">板块速度排行响应</param>
        private void OnPlateSpeedDetailCallBack(Response<PCPlateSpeedDetailRsp> result)
        {
            // Uses the same success test as the other callbacks. On failure,
            // quantSpeedPlate.ClearData is queued on the dispatcher thread instead of SetData.
            if (result != null && result.ErrorCode == 0 && result.Data != null)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    quantSpeedPlate.SetData(result.Data);
                }));
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(quantSpeedPlate.ClearData));
            }
        }

        /// <summary>
        /// 创建行情策略
        /// </summary>
        private void LoadData()
        {
            // Clearing both lists first keeps them from growing if LoadData runs again. Each of
            // the nine strategies gets its type and sort column, and every one starts with
            // EnableQuoteRefresh and FilterKCStock true.
            this.StrategyList?.Clear();
            this.StrategyGrids?.Clear();

            //涨幅排名
            var strategy1 = new MarketAssistantSortStrategy();
            strategy1.Type = MarketAssistantType.AssistantChange;
            strategy1.Sortcolumn = "fIncrease";
            strategy1.EnableQuoteRefresh = true;
            strategy1.FilterKCStock = true;
            this.gridAssistantChangeRank.Strategy = strategy1;
            this.StrategyList.Add(strategy1);
            this.StrategyGrids.Add(this.gridAssistantChangeRank);

            //板块异动
            var strategy2 = new MarketAssistantSortStrategy();
            strategy2.Type = MarketAssistantType.UnusualPlate;
            strategy2.Sortcolumn = "fPriceRisingSpeed";
            strategy2.EnableQuoteRefresh = true;
            strategy2.FilterKCStock = true;
            // The unusual-plate strategy calls back into FilterDayPlate. Its grid gets the
            // strategy, but the grid is not added to StrategyGrids.
            strategy2.OnFilterDayPlate += FilterDayPlate;    //回调，筛选日内异动板块
            this.gridAssistantUnusualPlate.Strategy = strategy2;
            this.StrategyList.Add(strategy2);

            //板块轮动
            var strategy3 = new MarketAssistantSortStrategy();
            strategy3.Type = MarketAssistantType.AssistantPlateRotate;
            strategy3.Sortcolumn = "fPriceRisingSpeed";
            strategy3.FilterKCStock = true;
            strategy3.EnableQuoteRefresh = true;
            this.gridAssistantPlateRotate.Strategy = strategy3;
            this.StrategyList.Add(strategy3);
            this.StrategyGrids.Add(this.gridAssistantPlateRotate);

            //遗漏涨停股
            var strategy4 = new MarketAssistantSortStrategy();
            strategy4.Type = MarketAssistantType.SurplusChange;
            strategy4.Sortcolumn = "fIncrease";
            strategy4.FilterKCStock = true;
            strategy4.EnableQuoteRefresh = true;
            this.gridLeakage.Strategy = strategy4;
            this.StrategyList.Add(strategy4);
            this.StrategyGrids.Add(this.gridLeakage);

            //遗漏跌停股
            var strategy5 = new MarketAssistantSortStrategy();
            strategy5.Type = MarketAssistantType.SurplusFall;
            strategy5.Sortcolumn = "fIncrease";
            strategy5.FilterKCStock = true;
            strategy5.EnableQuoteRefresh = true;
            this.gridLeakage_Reverse.Strategy = strategy5;
            this.StrategyList.Add(strategy5);
            this.StrategyGrids.Add(this.gridLeakage_Reverse);

            //日内买卖排名
            var strategy6 = new MarketAssistantSortStrategy();
            strategy6.Type = MarketAssistantType.AssistantIntradayBuySell;
            strategy6.Sortcolumn = "fIncrease";
            strategy6.EnableQuoteRefresh = true;
            strategy6.FilterKCStock = true;
            this.gridIntraday.Strategy = strategy6;
            this.StrategyList.Add(strategy6);
            this.StrategyGrids.Add(this.gridIntraday);

            //活跃买卖排名
            var strategy7 = new MarketAssistantSortStrategy();
            strategy7.Type = MarketAssistantType.AssistantActiveBuySell;
            strategy7.Sortcolumn = "fIncrease";
            strategy7.FilterKCStock = true;
            strategy7.EnableQuoteRefresh = true;
            this.gridActive.Strategy = strategy7;
            this.StrategyList.Add(strategy7);
            this.StrategyGrids.Add(this.gridActive);

            //挂单买卖排名
            var strategy8 = new MarketAssistantSortStrategy();
            strategy8.Type = MarketAssistantType.AssistantBuySellRank;
            strategy8.Sortcolumn = "fIncrease";
            strategy8.FilterKCStock = true;
            strategy8.EnableQuoteRefresh = true;
            this.gridOrders.Strategy = strategy8;
            this.StrategyList.Add(strategy8);
            this.StrategyGrids.Add(this.gridOrders);

            //关注排名
            var strategy9 = new MarketAssistantSortStrategy();
            strategy9.Type = MarketAssistantType.SimpleFollow;
            strategy9.FilterKCStock = true;
            // This is the only strategy here that sets IsAscending explicitly.
            strategy9.IsAscending = true;
            strategy9.Sortcolumn = "fIncrease";
            strategy9.EnableQuoteRefresh = true;
            this.gridAttention.Strategy = strategy9;
            this.StrategyList.Add(strategy9);
            this.StrategyGrids.Add(this.gridAttention);

            // Saved sorts for this module overwrite the defaults set above. That is why this runs
            // only after every strategy and grid has been registered.
            var list = Singleton<DataGridSortingHandler>.Instance.GetSorting()?.Where(x => x.ModuleId == ModuleIdEnum.Stare_Assistant)?.ToList();
            list?.ForEach(InitSortStrategy);
        }

        private void FilterDayPlate()
        {
            // Clears the grid's column sort before reloading the day-plate result. SortDirection
            // is reset while SortedColumn still refers to the column, since afterwards nothing
            // points at that column.
            if (gridAssistantUnusualPlate.SortedColumn != null)
            {
                gridAssistantUnusualPlate.SortedColumn.SortDirection = null;   //先取消列头中的排序箭头
                gridAssistantUnusualPlate.SortedColumn = null;
            }
            gridAssistantUnusualPlate.LoadData(true);
        }

        /// <summary>
        /// 高亮股票
        /// </summary>
        private void SeeIndexMainChart_PointerEnter(object sender, GenericRoutedEventArgs<object> e)
        {
            // Only a PlateListModel payload highlights anything: its AllStocks go to the chart.
            // Other values and null are ignored.
            if (e.Value != null)
            {
                if (e.Value is PlateListModel plateListModel)
                {
                    ms.HighlightStocks(plateListModel.AllStocks);
                }
            }
        }

        /// <summary>
        /// 取消高亮
        /// </summary>
        private void SeeIndexMainChart_PointerLeave(object sender, GenericRoutedEventArgs<object> e)
        {
            // Clears whatever the enter handler highlighted on the chart.
            ms.DisapperHighlightStocks();
        }

        //更新板块排行信息列表相关信息
        private void QuantSpeedPlate_k_QuantSpeedOnClick(object sender, GenericRoutedEventArgs<object> e)
        {
            // Only an UnusualDetailInfo payload changes the plate panel's owner plate; other
            // values and null are ignored.
            if (e.Value != null)
            {
                if (e.Value is UnusualDetailInfo detailInfo)
                {
                    //更新板块排行信息列表相关信息 
                    quantSpeedPlate.SetOwnerPlate(detailInfo);
                }
            }
        }

        private void QuantSpeedPlate_k_MouseLeave(object sender, GenericRoutedEventArgs<object> e)
        {
            // Leaving the plate panel calls Resume on it.
            quantSpeedPlate.Resume();
        }

        private void GridAttention_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // Packs the clicked snapshot and the grid's stock list into a crosslink message for
            // the IndividualShare module. The Tag carries AssignListName, which is the current
            // group tab's header once a group tab has been chosen.
            MMsgContent content = new MMsgContent(e.QuoteSnapshot, SenderType.REALTIME_QUOTE, e.StockList, null);
            content.Tag = this.AssignListName;
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, content, true, null, null);
        }

        private void GridAttention_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // Stores the selection in the base fields mQuote and mQuotes before raising
            // StockChanged, so event handlers and readers of those fields see the same stock.
            this.mQuote = e.QuoteSnapshot;
            this.mQuotes = e.StockList;
            this.StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
        }

        private void FilterCondition(SpeedValueType min, SpeedValueType max)
        {
            // Passes the speed range straight to the chart; no grid is reloaded.
            ms.SetFilterCondition(min, max);
        }

        /// <summary>
        /// 全部
        /// </summary>
        private void rdo_All_Click(object sender, RoutedEventArgs e)
        {
            // Each filter handler sets one flag on every strategy, skipping null entries. It then
            // reloads only the visible grid through Refresh and, where shown, passes a matching
            // flag to ms.
            StrategyList?.ForEach(x => { if (x != null) x.FilterFenseStock = true; });
            Refresh();
            ms?.SetFilterST(true);
        }

        /// <summary>
        /// 过滤ST
        /// </summary>
        private void rdo_Not_All_Click(object sender, RoutedEventArgs e)
        {
            // Same as rdo_All_Click but with FilterFenseStock false and SetFilterST(false).
            StrategyList?.ForEach(x => { if (x != null) x.FilterFenseStock = false; });
            Refresh();
            ms?.SetFilterST(false);
        }

        private void HideChangesWithST_Click(object sender, RoutedEventArgs e)
        {
            //隐藏ST股
            StrategyList?.ForEach(x => { if (x != null) x.IsFilterSTStock = true; });
            // The ST pair changes only the strategies; ms receives no ST flag from these two
            // handlers.
            Refresh();
        }

        private void HideChangesWithoutST_Click(object sender, RoutedEventArgs e)
        {
            //筛选ST股
            StrategyList?.ForEach(x => { if (x != null) x.IsFilterSTStock = false; });
            Refresh();
        }

        private void rdo_No_KeChuang_Click(object sender, RoutedEventArgs e)
        {
            //选择其中任意一个有效的Tag标记过滤条件
            TMarkParam kechuang = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>()
                                                   .FirstOrDefault(x => x.Guid == MarkParamGuidDefine.HAS_KC_BOARD);
            if (kechuang != null && kechuang.IsChecked == true)
            {
                kechuang.IsChecked = false;
                DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParam>(kechuang);
            }

            // Here the strategies get FilterKCStock false while ms gets true, and
            // rdo_KeChuang_Click sets them the other way round. For this option the two flags
            // always carry opposite values.
            StrategyList?.ForEach(x => { if (x != null) x.FilterKCStock = false; });
            Refresh();
            ms?.SetFilterKeChuang(true);
        }

        private void rdo_KeChuang_Click(object sender, RoutedEventArgs e)
        {
            StrategyList?.ForEach(x => { if (x != null) x.FilterKCStock = true; });
            Refresh();
            ms?.SetFilterKeChuang(false);
        }

        private void rdo_No_CYB_Click(object sender, RoutedEventArgs e)
        {
            // For the CYB pair, the strategy flag and the chart flag take the same value.
            StrategyList?.ForEach(x => { if (x != null) x.IsFilterCYBStock = false; });
            Refresh();
            ms?.SetFilterCYB(false);
        }

        private void rdo_CYB_Click(object sender, RoutedEventArgs e)
        {
            //选择其中任意一个有效的Tag标记过滤条件
            TMarkParam chuangyeban = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>()
                                                   .FirstOrDefault(x => x.Guid == MarkParamGuidDefine.HAS_CYB_BOARD);
            if (chuangyeban != null && chuangyeban.IsChecked == true)
            {
                chuangyeban.IsChecked = false;
                DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParam>(chuangyeban);
            }

            StrategyList?.ForEach(x => { if (x != null) x.IsFilterCYBStock = true; });
            Refresh();
            ms?.SetFilterCYB(true);
        }

        private void rdo_FilterMarket_Click(object sender, RoutedEventArgs e)
        {
            // Ignored while isFirstLoad is still true.
            if (isFirstLoad)
            {
                return;
            }

            //根据用户的操作 更改radio状态 并且 缓存操作值，再刷新数据
            if (rdo1.IsSelected)
            {
                // rdo1 selected clears filterSZ, and rdo2 selected clears filterSH. With neither
                // selected, no flag changes, but the string is still saved and filterOver is still
                // set to false.
                filterSZ = false;
            }
            else if (rdo2.IsSelected)
            {
                filterSH = false;
            }
            // Example: filterSZ true, filterSH true and rdo1 selected give "0|1". InitData later
            // splits this back into false and true.
            string str = filterSZ ? "1" : "0";
            str += "|";
            str += filterSH ? "1" : "0";
            //保存操作值，0表示false，1表示true,以|分割
            Singleton<GlobalSettingsManager>.Instance.UpdateStearFilterOver(str);
            filterOver = false;
            ms.SetFilterOver(filterOver);

            // Wait followed by Start(true) restarts polling after the change. The same pair runs
            // after a mode switch and after mark settings are saved.
            timer?.Wait();
            timer?.Start(true);
        }

        private void rdo_FilterMarket2_Click(object sender, RoutedEventArgs e)
        {
            if (isFirstLoad)
            {
                return;
            }

            //根据用户的操作 更改radio状态 并且 缓存操作值，再刷新数据
            if (rdo1.IsSelected)
            {
                // Mirror of rdo_FilterMarket_Click: the selected radio's flag is set back to true
                // and filterOver becomes true.
                filterSZ = true;
            }
            else if (rdo2.IsSelected)
            {
                filterSH = true;
            }
            string str = filterSZ ? "1" : "0";
            str += "|";
            str += filterSH ? "1" : "0";
            //保存操作值，0表示false，1表示true,以|分割
            Singleton<GlobalSettingsManager>.Instance.UpdateStearFilterOver(str);
            filterOver = true;
            ms.SetFilterOver(filterOver);

            timer?.Wait();
            timer?.Start(true);
        }

        private void chb_All_Checked(object sender, RoutedEventArgs e)
        {
            if (isFilterCondition)
            {
                // Because isFilterCondition is true, both the net-in and net-out limit rows in
                // storage are set to 0 before the chart condition is switched on. The queried list
                // replaces nothing in lsMarkParam.
                List<TMarkParam> lsPLimit = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>();
                if (lsPLimit?.Count > 0)
                {
                    //每次操作时都缓存用户操作数值 以免点击reset后被重设
                    List<TMarkParam> lsP = lsPLimit.Where(x => x.Guid == MarkParamGuidDefine.MORE_THAN_NET_IN_LIMIT).ToList();
                    if (lsP.Count > 0)
                    {
                        lsP.ForEach(x => { x.Value = 0; });
                        DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParam>(lsP);
                    }
                    List<TMarkParam> lsK = lsPLimit.Where(x => x.Guid == MarkParamGuidDefine.LESS_THAN_NET_OUT_LIMIT).ToList();
                    if (lsK.Count > 0)
                    {
                        lsK.ForEach(x => { x.Value = 0; });
                        DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParam>(lsK);
                    }
                }
            }
            ms.SetFilterCondition(true);
            isFilterCondition = true;
        }

        /// <summary>
        /// 选择核心指标,改变条件
        /// </summary>
        private void chb_All_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking restores only the net-in limit rows to their DefaultValue; the net-out
            // rows keep whatever they hold.
            List<TMarkParam> lsPLimit = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>();
            if (lsPLimit?.Count > 0)
            {
                //每次操作时都缓存用户操作数值 以免点击reset后被重设
                List<TMarkParam> lsP = lsPLimit.Where(x => x.Guid == MarkParamGuidDefine.MORE_THAN_NET_IN_LIMIT).ToList();
                if (lsP.Count > 0)
                {
                    lsP.ForEach(x => { x.Value = x.DefaultValue; });
                    DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParam>(lsP);
                }
            }
            // isFilterCondition is assigned true here as well, so the next check again resets both
            // limits.
            ms.SetFilterCondition(false);
            isFilterCondition = true;
        }

        /// <summary>
        /// 股票筛选自选股Group更换后，更新加载的数据源
        /// </summary>
        private void Group_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is used, and only if it is a TabItem. Its header text
            // becomes AssignListName for later crosslink messages.
            if (e.AddedItems?.Count > 0)
            {
                if (!(e.AddedItems[0] is TabItem tabItem))
                {
                    return;
                }
                AssignListName = tabItem.Header.ToString();
                if (tabItem.Content is AIQuoteStrategyGrid dataGrid)
                {
                    // The grid is reloaded first. Then the selected row and the listed rows are
                    // read into mQuote and mQuotes as new MQuote objects built from SecCode.
                    dataGrid.LoadData(true);
                    //当前选中股票
                    if (dataGrid.SelectedItem is IStock selectStock)
                    {
                        this.mQuote = new MQuote(selectStock.SecCode);
                    }
                    else
                    {
                        // With no IStock selected, mQuote becomes null and StockChanged is raised
                        // with null.
                        this.mQuote = null;
                    }
                    //当前显示股票
                    List<MQuote> lsSelect = new List<MQuote>();
                    if (dataGrid?.Items != null)
                    {
                        foreach (var item in dataGrid?.Items)
                        {
                            if (item is IStock stock)
                            {
                                MQuote mQuote = new MQuote(stock.SecCode);
                                lsSelect.Add(mQuote);
                            }
                        }
                    }
                    this.mQuotes = lsSelect;
                    this.StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(this.mQuote));
                }
            }
            // Marks the routed SelectionChanged event handled even when nothing matched, so
            // handlers on ancestor elements do not receive it.
            e.Handled = true;
        }

        private void ExpadBtnClick(object sender, RoutedEventArgs e)
        {
            if (sender is IconButton btn)
            {
                // A star-sized icon row collapses to 2 pixels. Otherwise the icon row and the
                // horse-race row get 0.7 and 0.3 star, a 7:3 share of the star space, and the
                // button icon follows the state.
                if (this.IconRow.Height.GridUnitType == GridUnitType.Star)
                {
                    this.IconRow.Height = new GridLength(2, GridUnitType.Pixel);
                    btn.ResourceKey = "Icon_ChartDown";
                }
                else
                {
                    this.IconRow.Height = new GridLength(0.7, GridUnitType.Star);
                    this.HorseRaceRow.Height = new GridLength(0.3, GridUnitType.Star);
                    btn.ResourceKey = "Icon_ChartUp";
                }
            }
        }

        /// <summary>
        /// 刷新行情表格
        /// </summary>
        public void Refresh()
        {
            // Same reload as RefreshStrategy; the filter handlers call this after changing
            // strategy flags.
            if (this.tab_MarketAssistant?.SelectedItem is TabItem item && item.Content is AIQuoteStrategyGrid dataGrid)
            {
                dataGrid.LoadData(true);
            }
        }

        /// <summary>
        /// 核心指数帮助文档
        /// </summary>
        private void IndexHelpDocBtnClick(object sender, MouseButtonEventArgs e)
        {
            // ShowDialog blocks until the help window is closed.
            var instructionsWindow = new InstructionsWindow();
            instructionsWindow.ShowDialog();
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }

        private void BtnSettingMark_Click(object sender, RoutedEventArgs e)
        {
            // Builds a new dialog each time, owned by the main window and told the current
            // templateId. Its checked callback unticks chb_StrongBuy or chb_WeakBuy, and its saved
            // callback rereads both tables and restarts polling.
            MarkSettingWindow markSettingWindow = new MarkSettingWindow()
            {
                Owner = WindowControler.MainWindow,
            };
            markSettingWindow.SetType(templateId);
            markSettingWindow.MarkSettingCheckedCallBack += MarkChecked;
            markSettingWindow.MarkSettingSavedCallBack += UpdateData;
            markSettingWindow.ShowDialog();
        }

        private void UpdateData()
        {
            // Both tables are reread because the dialog works on either of them. SetSpeedType must
            // follow so the next request uses the saved speed window.
            lsMarkParam = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>();
            lsMarkParamSelf = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParamSelf>();
            SetSpeedType();

            timer?.Wait();
            timer?.Start(true);
        }

        private void MarkChecked(E_Mark_Mutual e, bool b)
        {
            // STRONG unticks chb_StrongBuy when it is true or indeterminate, since IsChecked !=
            // false covers both, and then returns. WEAK does the same for chb_WeakBuy.
            if (e == E_Mark_Mutual.STRONG)
            {
                if (chb_StrongBuy.IsChecked != false)
                {
                    chb_StrongBuy.IsChecked = false;
                    return;
                }
            }
            if (e == E_Mark_Mutual.WEAK)
            {
                if (chb_WeakBuy.IsChecked != false)
                    chb_WeakBuy.IsChecked = false;
            }
        }

        private void AlertButton_Click(object sender, RoutedEventArgs e)
        {
            // The ResourceKey doubles as the state: "Icon_AlertOpen" means the tip area is shown.
            // Closing sizes row1 and column0 to 0 pixels. Opening restores 110 and 340 pixels and
            // resets the chart rows to 0.7/0.3 star, reopening them even if ExpadBtnClick had
            // collapsed them.
            if (alertButton.ResourceKey == "Icon_AlertOpen")
            {
                alertButton.ResourceKey = "Icon_AlertClose";
                alertButton.ToolTip = "打开提示框";
                row1.Height = new GridLength(0, GridUnitType.Pixel);
                column0.Width = new GridLength(0, GridUnitType.Pixel);
            }
            else
            {
                alertButton.ResourceKey = "Icon_AlertOpen";
                alertButton.ToolTip = "收起提示框";
                row1.Height = new GridLength(110, GridUnitType.Pixel);
                column0.Width = new GridLength(340, GridUnitType.Pixel);
                IconRow.Height = new GridLength(0.7, GridUnitType.Star);
                this.HorseRaceRow.Height = new GridLength(0.3, GridUnitType.Star);
            }
        }

        private void ToggleButton_Click(object sender, MouseButtonEventArgs e)
        {
            if (sender is IconButton btn)
            {
                // The popup is anchored to whichever button was clicked before its open state is
                // flipped.
                this.ModulePopup.PlacementTarget = btn;
                this.ModulePopup.IsOpen = !this.ModulePopup.IsOpen;
            }
        }

        private void ModulePopup_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Leaving the module closes the popup only when the pointer did not move into the
            // popup itself. PopupChild_MouseLeave, by contrast, closes it unconditionally.
            if (!this.ModulePopup.IsMouseOver)
            {
                this.ModulePopup.IsOpen = false;
            }
        }

        private void PopupChild_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ModulePopup.IsOpen = false;
        }

        /// <summary>
        /// 设置弹窗复选状态
        /// </summary>
        private void InitChildPop()
        {
            // Highlights the card of every checkbox in StackPanelMu whose Tag parses to a
            // MarketAssistantType, whatever its IsChecked state. Tags that do not parse are
            // skipped, and the colours match OptionChecked.
            List<CheckBox> ls = this.StackPanelMu.Children.OfType<CheckBox>().Where(x => x != null).ToList();
            if (ls.Count > 0)
            {
                foreach (var item in ls)
                {
                    if (Enum.TryParse(item.Tag.ToString(), out MarketAssistantType tag))
                    {
                        switch (tag)
                        {
                            case MarketAssistantType.AssistantChange:
                                gridChildPop_Change.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_Change.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.UnusualPlate:
                                gridChildPop_UnusualPlate.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_UnusualPlate.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.AssistantPlateRotate:
                                PlateTurn.BorderBrush = ConvertConst.signalTextColor;
                                PlateTurn.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.SurplusChange:
                                gridChildPop_Leakage.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_Leakage.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.SurplusFall:
                                gridChildPop_Leakage_Reverse.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_Leakage_Reverse.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.AssistantIntradayBuySell:
                                gridChildPop_IntradayBuySell.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_IntradayBuySell.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.AssistantActiveBuySell:
                                gridChildPop_Active.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_Active.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.AssistantBuySellRank:
                                gridChildPop_OrderVolume.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_OrderVolume.BorderThickness = new Thickness(1);
                                break;
                            case MarketAssistantType.SimpleFollow:
                                gridChildPop_23.BorderBrush = ConvertConst.signalTextColor;
                                gridChildPop_23.BorderThickness = new Thickness(1);
                                break;
                        }
                    }
                }
            }
        }

        private void OptionChecked(object sender, RoutedEventArgs e)
        {
            // Highlights the card for the checked option, then looks for the tab whose grid Name
            // equals the enum name. It reloads that grid and subscribes LoadDataCompleted on its
            // strategy, using only the first match.
            if (sender is CheckBox btn && btn.Tag != null && Enum.TryParse(btn.Tag.ToString(), out MarketAssistantType tag))
            {
                switch (tag)
                {
                    case MarketAssistantType.AssistantChange:
                        gridChildPop_Change.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_Change.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.UnusualPlate:
                        gridChildPop_UnusualPlate.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_UnusualPlate.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.AssistantPlateRotate:
                        PlateTurn.BorderBrush = ConvertConst.signalTextColor;
                        PlateTurn.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.SurplusChange:
                        gridChildPop_Leakage.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_Leakage.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.SurplusFall:
                        gridChildPop_Leakage_Reverse.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_Leakage_Reverse.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.AssistantIntradayBuySell:
                        gridChildPop_IntradayBuySell.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_IntradayBuySell.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.AssistantActiveBuySell:
                        gridChildPop_Active.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_Active.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.AssistantBuySellRank:
                        gridChildPop_OrderVolume.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_OrderVolume.BorderThickness = new Thickness(1);
                        break;
                    case MarketAssistantType.SimpleFollow:
                        gridChildPop_23.BorderBrush = ConvertConst.signalTextColor;
                        gridChildPop_23.BorderThickness = new Thickness(1);
                        break;
                }
                foreach (var item in this.tab_MarketAssistant.Items)
                {
                    if (item is TabItem tabItem && tabItem.Content is AIQuoteStrategyGrid ss && ss.Name == tag.ToString())
                    {
                        ss.LoadData(true);
                        if (ss.Strategy is MarketAssistantSortStrategy strategy)
                        {
                            strategy.LoadDataCompleted += LoadDataCompleted;
                        }
                        break;
                    }
                }
            }
        }

        private void LoadDataCompleted(MarketAssistantType type, List<IStock> obj)
        {
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                // Runs on the dispatcher thread. Only the first three checked boxes in panel order
                // count: if A, B, C and D are checked, D's stocks reach the chart with the flag
                // false.
                var top3 = this.StackPanelMu.Children.OfType<CheckBox>().Where(x => x.IsChecked == true).Take(3);
                this.ms.SetBubblePoolData(type, obj, top3.Any(x => x.Tag.ToString() == type.ToString()));
            }));
        }

        private void OptionUnChecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox btn && btn.Tag != null && Enum.TryParse(btn.Tag.ToString(), out MarketAssistantType tag))
            {
                // Restores the unchecked look: the QuoteItem_BottomLineBrush resource and a
                // 1-pixel border on the right side only.
                Brush color = ResourceHelper.GetResource<Brush>("QuoteItem_BottomLineBrush");
                switch (tag)
                {
                    case MarketAssistantType.AssistantChange:
                        gridChildPop_Change.BorderBrush = color;
                        gridChildPop_Change.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.UnusualPlate:
                        gridChildPop_UnusualPlate.BorderBrush = color;
                        gridChildPop_UnusualPlate.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.AssistantPlateRotate:
                        PlateTurn.BorderBrush = color;
                        PlateTurn.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.SurplusChange:
                        gridChildPop_Leakage.BorderBrush = color;
                        gridChildPop_Leakage.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.SurplusFall:
                        gridChildPop_Leakage_Reverse.BorderBrush = color;
                        gridChildPop_Leakage_Reverse.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.AssistantIntradayBuySell:
                        gridChildPop_IntradayBuySell.BorderBrush = color;
                        gridChildPop_IntradayBuySell.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.AssistantActiveBuySell:
                        gridChildPop_Active.BorderBrush = color;
                        gridChildPop_Active.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.AssistantBuySellRank:
                        gridChildPop_OrderVolume.BorderBrush = color;
                        gridChildPop_OrderVolume.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                    case MarketAssistantType.SimpleFollow:
                        gridChildPop_23.BorderBrush = color;
                        gridChildPop_23.BorderThickness = new Thickness(0, 0, 1, 0);
                        break;
                }

                // If a tab grid named after the option exists, the chart drops that option's
                // bubble data. With no such tab, nothing is sent to ms.
                foreach (var item in this.tab_MarketAssistant.Items)
                {
                    if (item is TabItem tabItem && tabItem.Content is AIQuoteStrategyGrid ss && ss.Name == tag.ToString())
                    {
                        this.ms.SetBubblePoolData(tag, null, false);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 切换模式
        /// </summary>
        private void rdo_Self_Click(object sender, RoutedEventArgs e)
        {
            // Ignored during first load. rb.Tag must parse as an integer: 0 selects mode 0, 1
            // selects mode 1, and any other number does nothing.
            if (isFirstLoad)
            {
                return;
            }

            if (sender is RadioButton rb)
            {
                switch (int.Parse(rb.Tag.ToString()))
                {
                    case 0:
                        strategy.Title = "策略列表";
                        btnAll.Visibility = Visibility.Collapsed;
                        btnSelf.Visibility = Visibility.Visible;
                        // templateId must be set before SetSpeedType, which reads it to pick the
                        // list. filterOver and the market checkbox then take the new mode's flag.
                        templateId = 0;
                        SetSpeedType();
                        filterOver = filterSZ;
                        // Restarts polling so the next request is sent for the new mode.
                        timer.Wait();
                        timer.Start(true);
                        chb_FilterMarket.IsChecked = filterSZ;
                        break;
                    case 1:
                        strategy.Title = "自选策略";
                        btnAll.Visibility = Visibility.Visible;
                        btnSelf.Visibility = Visibility.Collapsed;
                        // Mode 1 mirrors the branch above, using filterSH and lsMarkParamSelf
                        // through SetSpeedType.
                        templateId = 1;
                        SetSpeedType();
                        filterOver = filterSH;
                        timer.Wait();
                        timer.Start(true);
                        chb_FilterMarket.IsChecked = filterSH;
                        break;
                }
            }
        }

        /// <summary>
        /// 底部tab页
        /// </summary>
        private void SortingEventHandler(object sender, SortingEventArgs e)
        {
            // Only AIQuoteStrategyGrid senders are saved. The key is
            // "MarketAssistant_ListViewSortingParameters_" followed by the grid Name, the form
            // InitSortStrategy strips when the next instance is built.
            if (sender is AIQuoteStrategyGrid dataGrid)
            {
                Singleton<DataGridSortingHandler>.Instance.InsertOrUpdate(new TDataGridParam(ModuleIdEnum.Stare_Assistant, string.Format("MarketAssistant_{0}_{1}", "ListViewSortingParameters", dataGrid.Name))
                {
                    IsAscending = e.IsAscending,
                    SortMemberPath = e.SortMemberPath
                });
            }
        }

        /// <summary>
        /// 初始化排序策略
        /// </summary>
        /// <param name="param"></param>
        private void InitSortStrategy(TDataGridParam param)
        {
            // Grids are matched by control name and strategies by type name. No grid name equals a
            // type name, so one GridType matches a grid or a strategy, never both.
            // The grid name is the last part of the saved FunctionSign (see SortingEventHandler).
            var gridType = param.FunctionSign?.Replace("MarketAssistant_ListViewSortingParameters_", "");
            // Example: FunctionSign "MarketAssistant_ListViewSortingParameters_gridLeakage" leaves
            // "gridLeakage". That finds the grid in StrategyGrids and sets its default direction
            // and field from the saved values.
            var strategyGrid = StrategyGrids?.FirstOrDefault(x => x.Name == gridType);
            var strategy = StrategyList?.FirstOrDefault(x => x.Type.ToString() == gridType);
            if (strategyGrid != null)
            {
                strategyGrid.DefaultSortDirection = param.IsAscending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                strategyGrid.DefaultSortField = param.SortMemberPath;
            }

            if (strategy != null)
            {
                // A matched strategy takes the saved column and direction as its own sort,
                // overriding what LoadData set.
                strategy.Sortcolumn = param.SortMemberPath;
                strategy.IsAscending = param.IsAscending;
            }
        }
    }
}
