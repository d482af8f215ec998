/*
 * Shows a limit-up deduction view: a quote grid of stocks and, for the selected stock, a strip of
 * the subjects it belongs to, a strip of related stocks and a mind-map graph drawn by a page in an
 * embedded Chromium browser. Selecting a grid row stores the security code in the code field and
 * restarts a timer whose action calls LoadConceptLink, which requests the deduction data from
 * IStockLimitService. The callback moves to the UI thread, rebuilds the subject and related-stock
 * strips, and selects one subject. Selecting a subject turns its stocks into an MMind tree,
 * serializes it into _cefData and pushes it to the page through JavaScript. Failures, an empty
 * code and the strategy's ClearData event all go through OnReset and send an empty _cefData to the
 * page, while double clicks are forwarded to other modules through CrosslinkManager.
 */
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Utility;
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WF = System.Windows.Forms;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// StockDeduction.xaml 的交互逻辑
    /// </summary>
    public partial class StockDeduction : UserControl, ITabItemStockNotification
    {
        /// <summary>
        /// Raised on every grid selection with a non-null snapshot, after the timer is paused and
        /// before the selection-dependent fields are rebuilt, carrying the newly selected quote.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;//股票切换事件

        private MQuote _mQuote;
        /// <summary>
        /// The last quote selected in the grid, written by QuoteGrid_QuoteGridSelected; the
        /// accessors add no logic.
        /// </summary>
        public MQuote mQuote
        {
            get { return _mQuote; }
            set { _mQuote = value; }
        }

        private List<MQuote> _mQuotes;
        /// <summary>
        /// The stock list that came with the last grid selection, written together with mQuote.
        /// </summary>
        public List<MQuote> mQuotes
        {
            get { return this._mQuotes; }
            set { this._mQuotes = value; }
        }
        /// <summary>
        /// Brushes reused by every generated tile: the default tile background, the selected tile
        /// background, the outline for subjects shared with a clicked related stock, the label
        /// text, the disabled subject text, and the code and similarity text.
        /// </summary>
        private Brush _smallBgBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ConvertConst.ConverBlackBrush));
        private Brush _smallBgBrushMouseOver = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#212931"));
        private Brush _txtBrush3 = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#7A7F99"));
        private Brush _txtBrush4 = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#545977"));
        private Brush _smallBgBrushBackCheck = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#1A2218"));
        private Brush _txtNameBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#e9ecfc"));
        /// <summary>
        /// Public switches that skip ST and new stocks when the graph and the related-stock strip
        /// are built; both start on, and DoFilterSt and DoFilterNew copy them into the grid
        /// strategy.
        /// </summary>
        public bool FilterNew = true;
        public bool FilterSt = true;
        /// <summary>
        /// _cefData holds the last serialized MMind tree; topStockPanel_MouseHandled writes it,
        /// LoadKLineData and DoAfter read it, and the reset paths set it to empty before pushing it
        /// to clear the graph.
        /// </summary>
        private ChromiumWebBrowser _chromeBrowser;
        private string _cefData = string.Empty;
        /// <summary>
        /// Wires the grid strategy and the browser before the control is shown; the browser events
        /// are attached here, so the first LoadKLineData is triggered by
        /// IsBrowserInitializedChanged and not by the caller.
        /// </summary>
        public StockDeduction()
        {
            InitializeComponent();
            // Makes this control the binding source for its own XAML.
            DataContext = this;

            // Loaded and SizeChanged are attached once here; the permission subscription itself
            // happens in Loaded.
            Loaded += StockDeduction_Loaded;
            this.SizeChanged += StockDeduction_SizeChanged;

            // The grid sorts by the column named Date by default; removing the handler before
            // adding it keeps ClearData from being subscribed twice.
            _strategy = new StockDeductionSortStrategy();
            _strategy.Sortcolumn = "Date";
            _strategy.ClearData -= _strategzy_ClearData;
            _strategy.ClearData += _strategzy_ClearData;

            quotegrid.Strategy = _strategy;

            // Graph page loaded from the help folder under PathConstants.RootPath; LoadKLineData
            // reloads the same path on its first call.
            string urlCef = @"file:" + PathConstants.RootPath + "/help/our-star-html/reasoning/reasoning_fly.html";

            _chromeBrowser = new ChromiumWebBrowser(urlCef);
            var objDeduction = new BoundObjectDeduction();
            // Objects are exposed to the page's script under the names deductionJs, logIn, args
            // and system.
            _chromeBrowser.RegisterJsObject("deductionJs", objDeduction, true);
            _chromeBrowser.RegisterJsObject("logIn", DataCenterContext.CefLoginInfo, true);
            _chromeBrowser.RegisterJsObject("args", new BoundObject(), true);
            _chromeBrowser.RegisterJsObject("system", new SystemInfo(), true);
            // Custom handlers replace the browser's display, download, context-menu and keyboard
            // behaviour.
            _chromeBrowser.DisplayHandler = new DisplayHandler();
            //new 增加右击菜单功能
            _chromeBrowser.DownloadHandler = new DownLoadHandler();
            _chromeBrowser.MenuHandler = new MenuHandler();
            // FrameLoadEnd leads to DoAfter, SizeChanged asks the page to resize, and
            // IsBrowserInitializedChanged triggers the first LoadKLineData.
            _chromeBrowser.FrameLoadEnd += _chromeBrowser_FrameLoadEnd;
            var keybordHander = new CEFKeyBoardHander();
            _chromeBrowser.KeyboardHandler = keybordHander;
            _chromeBrowser.SizeChanged += _chromeBrowser_SizeChanged;
            _chromeBrowser.VisibleChanged += _chromeBrowser_VisibleChanged;
            _chromeBrowser.IsBrowserInitializedChanged += _chromeBrowser_IsBrowserInitializedChanged;
            _chromeBrowser.BackColor = System.Drawing.Color.FromArgb(24, 27, 30);
            // The browser is a WinForms control, so it is placed as the child of browserHost
            // rather than added to the WPF tree directly.
            browserHost.Child = _chromeBrowser;

            // Each run goes through _timerThread_Action; the timer is started by a grid selection
            // that has a code or by StartTimer, and paused by Wait.
            _timerThread = new TimerThread(20000, _timerThread_Action);
        }
        /// <summary>
        /// Subscribes on every Loaded; the -= before += keeps a control that is loaded several
        /// times from receiving each permission update more than once.
        /// </summary>
        private void StockDeduction_Loaded(object sender, RoutedEventArgs e)
        {
            PermissionManager.Instance.PermissionUpdated -= PermissionUpdated;
            PermissionManager.Instance.PermissionUpdated += PermissionUpdated;
        }

        /// <summary>
        /// Tile counts against the new width decide whether scroll buttons are needed, so
        /// visibility and margins are recomputed on every resize.
        /// </summary>
        private void StockDeduction_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ResetListContainer();
        }

        /// <summary>
        /// Row updates are posted to the dispatcher at Background priority, so they run on the UI
        /// thread after higher-priority work; a null strategy means there is nothing to update.
        /// </summary>
        private void PermissionUpdated(object sender, List<ProductPermission> e)
        {
            if (_strategy == null)
            {
                return;
            }

            Dispatcher.InvokeAsync(() =>
            {
                foreach (var stock in _strategy.DataSource)
                {
                    if (stock == null)
                        continue;

                    if (stock is CurrentLimitStockDeduction currentLimit)
                    {
                        var group = currentLimit;
                        // Changes PushTag on each CurrentLimitStockDeduction row and leaves other
                        // row types alone; it wraps to 0 once past 100, so 100 becomes 101 and 101
                        // becomes 0, keeping values within 0 to 101.
                        group.PushTag = group.PushTag > 100 ? 0 : group.PushTag + 1;
                    }
                }
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Handles the strategy's ClearData on the UI thread: it pauses the timer, clears the title
        /// and all strips, and, if the browser is initialized, pushes an empty graph.
        /// </summary>
        private void _strategzy_ClearData()
        {
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                _timerThread?.Wait();
                lblStockName.Text = String.Empty;
                OnReset();
                if (_chromeBrowser != null && _chromeBrowser.IsBrowserInitialized)
                {
                    _cefData = string.Empty;
                    LoadKLineData();
                }
            }));
        }

        /// <summary>
        /// Loads the grid's data, passing the same true argument that UpdateFilter passes.
        /// </summary>
        public void InitData()
        {
            quotegrid.LoadData(true);
        }

        /// <summary>
        /// Passed by reference to ThreadUtility.InterLockedHandled on every timer run, so the
        /// helper works on one shared field across runs.
        /// </summary>
        private int lockTag;
        #region 1.列表鼠标双击选中股票
        /// <summary>
        /// A double click on a grid row sends the quote and its list to other modules as a
        /// server-sent MMsgContent from the Discovery module.
        /// </summary>
        private void _quotegrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            var quoteMsg = new MMsgContent(e.QuoteSnapshot, SenderType.Server, e.StockList);
            CrosslinkManager.Instance.Send(ModuleIdEnum.Discovery, quoteMsg);
        }
        #endregion
        #region 2.列表鼠标选中股票
        /// <summary>
        /// Security code that the timer refreshes; LoadConceptLink reads it on each run, and grid
        /// selection and UpdateFilter write it. An empty value makes LoadConceptLink reset the
        /// view.
        /// </summary>
        string code = string.Empty;
        /// <summary>
        /// A null snapshot is ignored and the current state is kept. Otherwise the timer is paused
        /// before any shared field changes and started again only after code holds the new value.
        /// </summary>
        private void QuoteGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null)
            {
                return;
            }

            // Clearing the remembered subject makes LoadTopStockSubject pick the first subject for
            // the new stock instead of matching the previous stock's block code.
            _topStockSelectedItem = null;
            _topStockSelectedSubject = null;

            _timerThread?.Wait();

            mQuote = e.QuoteSnapshot;
            mQuotes = e.StockList;

            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));

            // Fresh collections for each selection; _subcodePlate has to be non-null before a
            // subject is drawn, because topStockPanel_MouseHandled reads it.
            _mSubject = new List<LimitStockInSubject>();
            _subcodePlate = new Dictionary<string, List<LANBENOR.Model.PlateInfo>>();
            _subcodeName = new Dictionary<string, string>();

            // Both strips return to their single-row state: fixed heights of 48 and 40 pixels with
            // the arrow-up icon, which ResetListContainer later reads to choose the layout.
            arearow.Height = new GridLength(48, GridUnitType.Pixel);
            topareaicon.ResourceKey = "arrow-up";
            industryrow.Height = new GridLength(40, GridUnitType.Pixel);
            middleareaicon.ResourceKey = "arrow-up";
            if (!string.IsNullOrEmpty(e.QuoteSnapshot.SecCode))
            {
                // The title shows the name and the code without its first four characters, so
                // SecCode must be at least four characters long.
                lblStockName.Text = $"{e.QuoteSnapshot.StockName.Trim()} (" + e.QuoteSnapshot.SecCode.Substring(4, e.QuoteSnapshot.SecCode.Length - 4) + " )";


                // OwnPlate receives a minimal quote that carries only the code and the name, with
                // false as its second argument.
                OwnPlate.UpdateOwnPlate(new QuoteEventArgs(new MQuote()
                {
                    SecCode = e.QuoteSnapshot.SecCode,
                    Snapshot = new SecQuote() { sDtSecCode = e.QuoteSnapshot.SecCode, sSecName = e.QuoteSnapshot.StockName }
                }), false);

                code = e.QuoteSnapshot.SecCode;

                if (!string.IsNullOrEmpty(code))
                {
                    _timerThread?.Start(true);
                }
            }
            else
            {
                // An empty SecCode clears the title and the strips but leaves code unchanged, and
                // the timer that was paused above is not restarted.
                lblStockName.Text = string.Empty;
                OnReset();
            }
        }
        #endregion

        #region 定时器刷新
        private TimerThread _timerThread;
        /// <summary>
        /// Timer callback; the real work, LoadConceptLink, runs through
        /// ThreadUtility.InterLockedHandled with the shared lockTag.
        /// </summary>
        private void _timerThread_Action()
        {
            ThreadUtility.InterLockedHandled(LoadConceptLink, ref lockTag);
        }
        #endregion

        #region 加载相关数据
        /// <summary>
        /// _mSubject holds the subjects of the last response. _subcodePlate maps a related stock's
        /// code to the subjects it shares, and _subcodeName maps the same code to its name. Both
        /// dictionaries are filled only by LoadMiddleStockSubject and are replaced with empty ones
        /// on each grid selection.
        /// </summary>
        private StockDeductionSortStrategy _strategy;
        private List<LimitStockInSubject> _mSubject;
        private Dictionary<string, List<LANBENOR.Model.PlateInfo>> _subcodePlate;
        private Dictionary<string, string> _subcodeName;

        /// <summary>
        /// Runs from the timer or from UpdateFilter. Every control update is posted through the
        /// dispatcher, and the service result arrives in LoadLimitDeducteStock.
        /// </summary>
        private void LoadConceptLink()
        {
            if (string.IsNullOrEmpty(code))
            {
                Dispatcher?.BeginInvoke(new Action(() =>
                {
                    OnReset();
                    if (_chromeBrowser != null && _chromeBrowser.IsBrowserInitialized)
                    {
                        _cefData = string.Empty;
                        LoadKLineData();
                    }
                }));
                return;
            }

            // The request carries only the current code; the service calls back with the response.
            var request = new LimitDeduceStockReq() { sDtSecCode = code };
            var service = DataCenterContext.Get<IStockLimitService>();
            service.GetLimitDeduceStock(request, LoadLimitDeducteStock);
        }

        /// <summary>
        /// A response is used only when it is non-null, ErrorCode is 0 and Data is non-null.
        /// Anything else resets the view and pushes an empty graph, so data for an earlier code is
        /// not left on screen.
        /// </summary>
        private void LoadLimitDeducteStock(LANBENOR.Core.Response<LimitDeduceStockRsp> response)
        {
            if (response != null && response.ErrorCode == 0 && response.Data != null)
            {
                var rsp = response.Data;
                Dispatcher?.BeginInvoke(new Action(() => ShowLimitDeduceStock(rsp)));
                return;
            }

            Dispatcher?.BeginInvoke(new Action(() =>
            {
                OnReset();
                if (_chromeBrowser != null && _chromeBrowser.IsBrowserInitialized)
                {
                    _cefData = string.Empty;
                    LoadKLineData();
                }
            }));
        }

        /// <summary>
        /// 显示涨停推演：该股所属题材（题材条）与关联个股
        /// </summary>
        private void ShowLimitDeduceStock(LimitDeduceStockRsp rsp)
        {
            // The reset comes first so both strips are rebuilt from empty; a null subject list
            // becomes an empty one, which leaves the waiting text visible.
            OnReset();
            _mSubject = rsp.vSubject ?? new List<LimitStockInSubject>();
            txt_awaiting.Visibility = _mSubject.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
            LoadTopStockSubject();
            LoadInteractiveStock(rsp.vLimitRelateInfo);
        }

        /// <summary>
        /// Recomputes placeholders, scroll buttons and tile margins for both strips. A strip gets
        /// its button when its tiles need more than its width, counted at 105 per tile (MinWidth 90
        /// plus a right margin of 15): six tiles need 630, so in a 600-wide panel the button shows.
        /// Tiles wider than their minimum are not counted.
        /// </summary>
        private void ResetListContainer()
        {
            var panelsTotal = panel_stackpanel.Children.Count;
            txt_awaiting.Visibility = panelsTotal == 0 ? Visibility.Visible : Visibility.Collapsed;

            if (panelsTotal * 90 + panelsTotal * 15 > panel_stackpanel.ActualWidth)
            {
                btn_right.Visibility = Visibility.Visible;
            }
            else
            {
                btn_right.Visibility = Visibility.Collapsed;
            }

            //其他关联
            var othersTotal = wp_list.Children.Count;
            txt_loading.Visibility = othersTotal == 0 ? Visibility.Visible : Visibility.Collapsed;

            if (othersTotal * 90 + othersTotal * 15 > wp_list.ActualWidth)
            {
                btn_left.Visibility = Visibility.Visible;
            }
            else
            {
                btn_left.Visibility = Visibility.Collapsed;
            }

            //判断是否需要显示右侧的收缩按钮
            if (btn_right.Visibility == Visibility.Visible)
            {
                if (middleareaicon.ResourceKey == "arrow-up")
                {
                    industryrow.Height = new GridLength(40, GridUnitType.Pixel);
                    foreach (var uiElement in panel_stackpanel.Children)
                    {
                        if (uiElement is Border minborder)
                        {
                            minborder.Margin = new Thickness(0, 0, 15, 0);
                        }
                    }
                }
                else
                {
                    industryrow.Height = new GridLength(0, GridUnitType.Auto);
                    foreach (var uiElement in panel_stackpanel.Children)
                    {
                        if (uiElement is Border minborder)
                        {
                            minborder.Margin = new Thickness(0, 0, 15, 8);
                        }
                    }
                }
            }

            //判断是否需要显示左侧的收缩按钮
            if (btn_left.Visibility == Visibility.Visible)
            {
                if (topareaicon.ResourceKey == "arrow-up")
                {
                    arearow.Height = new GridLength(48, GridUnitType.Pixel);
                    foreach (var uiElement in wp_list.Children)
                    {
                        if (uiElement is Border minborder)
                        {
                            minborder.Margin = new Thickness(0, 0, 15, 0);
                        }
                    }
                }
                else
                {
                    arearow.Height = new GridLength(0, GridUnitType.Auto);
                    foreach (var uiElement in wp_list.Children)
                    {
                        if (uiElement is Border minborder)
                        {
                            minborder.Margin = new Thickness(0, 0, 15, 8);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the subject strip sorted by iStockSubjectNum, largest first, then selects a
        /// subject. A remembered subject is matched by sBlockCode among the new tiles, which keeps
        /// the choice across timer refreshes; no match clears the memory without selecting
        /// anything, and no memory selects the first tile.
        /// </summary>
        private void LoadTopStockSubject()
        {
            panel_stackpanel.Children.Clear();
            btn_right.Visibility = Visibility.Collapsed;

            if (_mSubject?.Count > 0)
            {
                _mSubject.OrderByDescending(x => x.iStockSubjectNum).ToList().ForEach(LoadTopSubject);

                ResetListContainer();

                if (panel_stackpanel.Children.Count > 0)
                {
                    if (_topStockSelectedItem != null)
                    {
                        var isfind = false;

                        foreach (var uiElement in panel_stackpanel.Children)
                        {
                            if (uiElement is Border border)
                            {
                                // The rebuild detached the old Border, so it is swapped for the
                                // new tile with the same block code; the old Tag still carries the
                                // subject used for the comparison.
                                if (border.Tag is LimitStockInSubject mtag && mtag.sBlockCode == ((LimitStockInSubject)_topStockSelectedItem.Tag).sBlockCode)
                                {
                                    isfind = true;
                                    _topStockSelectedItem = border;
                                    break;
                                }
                            }
                        }

                        if (isfind)
                        {
                            // A null MouseButtonEventArgs sends TopStockPanelClick into its last
                            // branch, which selects and draws the tile without any click count.
                            TopStockPanelClick(_topStockSelectedItem, null);
                        }
                        else
                        {
                            _topStockSelectedItem = null;
                        }
                    }
                    else
                    {
                        // This call bypasses IsEnabled, so the first tile is selected even when it
                        // was disabled for having fewer than two stocks.
                        TopStockPanelClick(panel_stackpanel.Children[0] as Border, null);
                    }
                }
                else
                {
                    TopStockPanelClick(null, null);
                }
            }
            else
            {
                txt_awaiting.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Builds one subject tile whose Tag is the subject itself; clicks and later reselection
        /// read the subject back from Tag. Width follows the content with a 90-pixel minimum, the
        /// same 90 that ResetListContainer counts.
        /// </summary>
        private void LoadTopSubject(LimitStockInSubject subject)
        {
            Border border_subject = new Border()
            {
                Width = double.NaN,
                MinWidth = 90,
                Height = 40,
                Cursor = Cursors.Hand,
                Tag = subject
            };
            border_subject.MouseLeftButtonDown += TopStockPanelClick;
            border_subject.Margin = new Thickness(0, 0, 15, 0);
            border_subject.Background = _smallBgBrush;
            StackPanel stackpanel = new StackPanel()
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            TextBlock txt_blockname = new TextBlock()
            {
                Text = subject.sBlockName,
                FontSize = 14,
                FontWeight = FontWeights.Regular
            };
            txt_blockname.Margin = new Thickness(10, 0, 10, 0);

            // 题材内股票不足两只时不可选
            if (subject.vStockSubjectInfo == null || subject.vStockSubjectInfo.Count <= 1)
            {
                // A disabled tile keeps its click handler, but WPF sends no mouse input to a
                // disabled element.
                txt_blockname.Foreground = _smallBgBrushBackCheck;
                border_subject.IsEnabled = false;
            }
            else
            {
                txt_blockname.Foreground = _txtBrush4;
                border_subject.IsEnabled = true;
            }

            stackpanel.Children.Add(txt_blockname);
            border_subject.Child = stackpanel;
            panel_stackpanel.Children.Add(border_subject);
        }

        /// <summary>
        /// The selected subject tile and its data; cleared on a new grid selection and used by
        /// LoadTopStockSubject to reselect after a refresh.
        /// </summary>
        private Border _topStockSelectedItem;
        private LimitStockInSubject _topStockSelectedSubject;
        /// <summary>
        /// A single click selects and draws the subject. A double click (ClickCount above 1)
        /// selects it and sends its block code to other modules without redrawing. A null e, as
        /// passed by LoadTopStockSubject, fails both tests because e?.ClickCount is null, and falls
        /// to the last branch, which selects and draws. A null sender or a Tag that is not a
        /// subject does nothing.
        /// </summary>
        private void TopStockPanelClick(object sender, MouseButtonEventArgs e)
        {
            // 单击 加载关联数据
            if (e?.ClickCount == 1)
            {
                var mptrl = sender as Border;

                if (mptrl == null)
                {
                    return;
                }

                var mSubject = mptrl.Tag as LimitStockInSubject;

                if (mSubject == null)
                {
                    return;
                }
                _topStockSelectedItem = mptrl;
                _topStockSelectedSubject = mSubject;
                topStockPanel_MouseHandled(mptrl, mSubject);
            }
            //双击联动题材
            else if (e?.ClickCount > 1)
            {
                if (sender is Border dblBorder && dblBorder.Tag is LimitStockInSubject dblSubject)
                {
                    _topStockSelectedItem = dblBorder;
                    _topStockSelectedSubject = dblSubject;
                    var data = new MMsgContent(new MQuote
                    {
                        SecCode = dblSubject.sBlockCode
                    });
                    CrosslinkManager.Instance.Send(ModuleIdEnum.Discovery, data);
                }
            }
            else if (sender is Border selBorder && selBorder.Tag is LimitStockInSubject selSubject)
            {
                _topStockSelectedItem = selBorder;
                _topStockSelectedSubject = selSubject;
                topStockPanel_MouseHandled(selBorder, selSubject);
            }
        }
        /// <summary>
        /// Unhighlights every tile, highlights the chosen one, builds an MMind tree and posts it to
        /// the page. The root, id 0, is the subject; its children are the subject's stocks sorted
        /// by iContinue, highest first, skipping ST and new stocks when the filters are on. Each
        /// stock gets a limit node, a plate node when it has plates, and a shared-subject node when
        /// _subcodePlate has its code; ids are f_, l_, p_ or r_ followed by the code.
        /// </summary>
        private void topStockPanel_MouseHandled(Border selectedPanel, LimitStockInSubject stockInfo)
        {
            RefreshGraph();
            selectedPanel.Background = _smallBgBrushMouseOver;

            //题材的分类
            MMind mRoot = new MMind();
            mRoot.id = "0";
            mRoot.topic = stockInfo.sBlockName;
            mRoot.direction = string.Empty;
            mRoot.expanded = false;
            mRoot.backgroundcolor = "#272F3E";

            mRoot.children = new List<MMind>();
            var direction = "right";
            var subinfo = stockInfo.vStockSubjectInfo?.OrderByDescending(p => p.iContinue).ToList();
            if (subinfo != null)
            {
                foreach (var item in subinfo)
                {
                    if (FilterSt && QuoteCore.IsSTStcok(item.sDtSecCode))
                    {
                        continue;
                    }

                    if (FilterNew && QuoteCore.IsNewStcok(item.sDtSecCode))
                    {
                        continue;
                    }

                    MMind m2 = new MMind();
                    m2.id = $"f_{item.sDtSecCode}";
                    m2.topic = item.sSecName + " (" + item.sDtSecCode.Substring(4, item.sDtSecCode.Length - 4) + ")";
                    m2.direction = direction;
                    m2.backgroundcolor = "#3A4258";
                    m2.expanded = false;
                    m2.children = new List<MMind>();

                    // 连板信息
                    var limitText = string.Empty;
                    var continueText = string.Empty;
                    // iContinue 1 gives 首板, 3 gives 3连板, and 0 gives nothing. sMDayNLimit is then
                    // added after a plus sign unless it is empty or equal to that text: 3 with X
                    // gives 3连板+X, while 1 with 首板 stays 首板.
                    if (item.iContinue != 0)
                    {
                        if (item.iContinue == 1)
                        {
                            limitText += "首板";
                            continueText = "首板";
                        }
                        else
                        {
                            limitText = limitText + item.iContinue.ToString() + "连板";
                            continueText = item.iContinue.ToString() + "连板";
                        }
                    }

                    if (!string.IsNullOrEmpty(item.sMDayNLimit) && item.sMDayNLimit != continueText)
                    {
                        if (string.IsNullOrEmpty(limitText))
                        {
                            limitText += item.sMDayNLimit;
                        }
                        else
                        {
                            limitText = limitText + "+" + item.sMDayNLimit;
                        }
                    }

                    // The limit node is added for every stock, even when its text is empty.
                    MMind limitNode = new MMind();
                    limitNode.id = "l_" + item.sDtSecCode;
                    limitNode.topic = limitText;
                    limitNode.direction = direction;
                    limitNode.backgroundcolor = "#212931";
                    limitNode.children = new List<MMind>();
                    m2.children.Add(limitNode);

                    // 所属板块
                    if (item.vPlateInfo?.Count > 0)
                    {
                        // Joins plate names with 、 and puts none after the last, so plates A, B
                        // and C give A、B、C.
                        var plateText = string.Empty;
                        var plateIndex = 1;
                        item.vPlateInfo.ForEach(p =>
                        {
                            if (plateIndex == item.vPlateInfo.Count)
                            {
                                plateText += p.sPlateName;
                            }
                            else
                            {
                                plateText = plateText + p.sPlateName + "、";
                            }
                            plateIndex++;
                        });

                        MMind plateNode = new MMind();
                        plateNode.id = "p_" + item.sDtSecCode;
                        plateNode.topic = plateText;
                        plateNode.direction = direction;
                        plateNode.backgroundcolor = "#212931";
                        plateNode.children = new List<MMind>();
                        m2.children.Add(plateNode);
                    }

                    // 共同板块
                    if (_subcodePlate.ContainsKey(item.sDtSecCode))
                    {
                        // This branch is reached only after LoadMiddleStockSubject has filled
                        // _subcodePlate; it lists the shared subject names after the 关联板块： label
                        // in the same joined form.
                        var relateIndex = 1;
                        var relateText = "关联板块：";
                        foreach (var plate in _subcodePlate[item.sDtSecCode])
                        {
                            if (relateIndex == _subcodePlate[item.sDtSecCode].Count)
                            {
                                relateText += plate.sPlateName;
                            }
                            else
                            {
                                relateText = relateText + plate.sPlateName + "、";
                            }
                            relateIndex++;
                        }

                        MMind relateNode = new MMind();
                        relateNode.id = "r_" + item.sDtSecCode;
                        relateNode.topic = relateText;
                        relateNode.direction = direction;
                        relateNode.backgroundcolor = "#212931";
                        relateNode.children = new List<MMind>();
                        m2.children.Add(relateNode);
                    }

                    mRoot.children.Add(m2);
                }
            }

            // 浏览器组装数据
            _cefData = ObjectExtensions.JsonSerialize(mRoot).Replace("topic", "name").Replace("children", "children");
            Dispatcher?.BeginInvoke(new Action(LoadKLineData));
        }
        /// <summary>
        /// Returns every subject tile to the default background before one is highlighted.
        /// </summary>
        private void RefreshGraph()
        {
            foreach (var childrenuuid in panel_stackpanel.Children)
            {
                if (childrenuuid is Border wp_Child)
                {
                    wp_Child.Background = _smallBgBrush;
                }
            }
        }
        /// <summary>
        /// Toggles the subject strip between one fixed 40-pixel row (arrow-up) and an auto-height
        /// row (arrow-down) with an 8-pixel bottom margin under each tile. The icon key holds the
        /// state, and ResetListContainer reads it to reapply the layout after a rebuild; a sender
        /// that is not an IconButton is ignored.
        /// </summary>
        private void btnconceptUpdown_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is IconButton))
                return;

            var minbtn = sender as IconButton;
            if (minbtn.ResourceKey == "arrow-up")
            {
                industryrow.Height = new GridLength(0, GridUnitType.Auto);
                minbtn.ResourceKey = "arrow-down";
                foreach (var minChild in panel_stackpanel.Children)
                {
                    if (minChild is Border minBorder)
                    {
                        minBorder.Margin = new Thickness(0, 0, 15, 8);
                    }
                }
            }
            else
            {
                industryrow.Height = new GridLength(40, GridUnitType.Pixel);
                minbtn.ResourceKey = "arrow-up";
                foreach (var minChild in panel_stackpanel.Children)
                {
                    if (minChild is Border minBorder)
                    {
                        minBorder.Margin = new Thickness(0, 0, 15, 0);
                    }
                }
            }
        }

        #endregion

        #region 加载相关标的
        /// <summary>
        /// Builds the related-stock tiles from vLimitRelateInfo; each tile's Tag is its
        /// LimitRelateInfo, which the hover popup reads back. A null or empty list shows the
        /// txt_loading3 placeholder instead.
        /// </summary>
        private void LoadInteractiveStock(List<LimitRelateInfo> _interactInfo)
        {
            panelinteract.Children.Clear();

            if (_interactInfo?.Count > 0)
            {
                txt_loading3.Visibility = Visibility.Collapsed;
                for (var i = 0; i < _interactInfo.Count; i++)
                {
                    var rinfo = _interactInfo[i];
                    Border border_relateinfo = new Border()
                    {
                        Width = 150,
                        Height = 48,
                        Cursor = Cursors.Hand,
                        Tag = rinfo
                    };
                    border_relateinfo.MouseEnter += InteractivePanelMouseEnter;
                    border_relateinfo.MouseLeave += panelinteract_MouseLeave;
                    border_relateinfo.Margin = new Thickness(0, 0, 15, 0);
                    border_relateinfo.Background = _smallBgBrush;
                    StackPanel stackpanel = new StackPanel()
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Orientation = Orientation.Vertical
                    };
                    StackPanel stackpanel0 = new StackPanel()
                    {
                        Orientation = Orientation.Horizontal
                    };

                    TextBlock txt_stockname = new TextBlock()
                    {
                        Foreground = _txtBrush4,
                        Text = rinfo.sSecName,
                        FontSize = 14,
                        FontWeight = FontWeights.Regular
                    };

                    // An fRise of exactly 0 uses the normal colour, a value above 0.0001 uses the
                    // up colour, and anything else uses the down colour, so 0.00005 is drawn in
                    // the down colour without a plus sign.
                    Brush bs = rinfo.fRise == 0 ? ConvertConst.normalColor : (rinfo.fRise > 0.0001 ? ConvertConst.upColor : ConvertConst.downColor);

                    string sign = rinfo.fRise > 0.0001 ? "+" : string.Empty;

                    // fRise is a fraction shown as a percentage with two decimals: 0.0523 becomes
                    // +5.23%.
                    TextBlock txt_stockcode = new TextBlock()
                    {
                        Text = sign + Math.Round((double)(rinfo.fRise * 100), 2).ToString("F2") + "%",
                        Foreground = bs,
                        FontSize = 14,
                        FontWeight = FontWeights.Regular
                    };
                    txt_stockcode.SetResourceReference(TextBlock.FontFamilyProperty, "NumericFont");

                    txt_stockcode.Margin = new Thickness(10, 0, 0, 0);
                    stackpanel0.Children.Add(txt_stockname);
                    stackpanel0.Children.Add(txt_stockcode);


                    StackPanel stackpanel1 = new StackPanel()
                    {
                        Orientation = Orientation.Horizontal
                    };

                    TextBlock txt_simlate = new TextBlock()
                    {
                        Foreground = _txtNameBrush,
                        Text = "相似度:",
                        FontSize = 14,
                        FontWeight = FontWeights.Regular
                    };

                    TextBlock txt_simlatenum = new TextBlock()
                    {
                        Text = rinfo.fRelateScore.ToString("F2") + "%",
                        Foreground = _txtNameBrush,
                        FontSize = 14,
                        FontWeight = FontWeights.Regular
                    };
                    txt_simlatenum.SetResourceReference(TextBlock.FontFamilyProperty, "NumericFont");
                    txt_simlatenum.Margin = new Thickness(3, 0, 0, 0);

                    stackpanel1.Children.Add(txt_simlate);
                    stackpanel1.Children.Add(txt_simlatenum);



                    stackpanel.Children.Add(stackpanel0);
                    stackpanel.Children.Add(stackpanel1);
                    border_relateinfo.Child = stackpanel;


                    panelinteract.Children.Add(border_relateinfo);
                }
            }
            else
            {
                txt_loading3.Visibility = Visibility.Visible;
            }

        }
        /// <summary>
        /// Closes the shared popup whenever the pointer leaves any related-stock tile.
        /// </summary>
        private void panelinteract_MouseLeave(object sender, MouseEventArgs e)
        {
            popupinteract.IsOpen = false;
        }
        /// <summary>
        /// Fills the single shared popup from the hovered tile's LimitRelateInfo and opens it below
        /// that tile. Each row shows only when it has data: lists are joined with 、, fSimilarity is
        /// scaled by 100 (0.456 becomes 45.60%), and iYearSameLimitNum is followed by 次.
        /// </summary>
        private void InteractivePanelMouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is Border spbdr)
            {
                if (spbdr.Tag is LimitRelateInfo itct)
                {
                    #region 绘制标签
                    if (itct.vIndustry?.Count > 0)
                    {
                        tb_industry_panel.Visibility = Visibility.Visible;
                        // string.Join puts 、 only between items, so TrimEnd removes a separator
                        // only when the last item itself ends with one.
                        tb_industry.Text = string.Join("、", itct.vIndustry).TrimEnd('、');
                    }
                    else
                    {
                        tb_industry_panel.Visibility = Visibility.Collapsed;
                    }

                    if (itct.vConcept?.Count > 0)
                    {
                        tb_concept_panel.Visibility = Visibility.Visible;
                        tb_concept.Text = string.Join("、", itct.vConcept).TrimEnd('、');
                    }
                    else
                    {
                        tb_concept_panel.Visibility = Visibility.Collapsed;
                    }

                    if (itct.vArea?.Count > 0)
                    {
                        tb_plate_panel.Visibility = Visibility.Visible;
                        tb_plate.Text = string.Join("、", itct.vArea).TrimEnd('、');
                    }
                    else
                    {
                        tb_plate_panel.Visibility = Visibility.Collapsed;
                    }


                    if (itct.vWindInfo?.Count > 0)
                    {
                        tb_concept2_panel.Visibility = Visibility.Visible;
                        tb_concept2.Text = string.Join("、", itct.vWindInfo).TrimEnd('、');
                    }
                    else
                    {
                        tb_concept2_panel.Visibility = Visibility.Collapsed;

                    }

                    #endregion
                    //相似度
                    if (itct.fSimilarity != 0)
                    {
                        TBkGs_panel.Visibility = Visibility.Visible;
                        TBkGs.Text = (itct.fSimilarity * 100).ToString("F2") + "%";
                    }
                    else
                    {
                        TBkGs_panel.Visibility = Visibility.Collapsed;
                    }

                    if (!string.IsNullOrEmpty(itct.sMarketValue))
                    {
                        tb_marketvalue_panel.Visibility = Visibility.Visible;
                        tb_marketvalue.Text = itct.sMarketValue;
                    }
                    else
                    {
                        tb_marketvalue_panel.Visibility = Visibility.Collapsed;
                    }
                    //过往涨停
                    if (itct.iYearSameLimitNum != 0)
                    {
                        TBPast_panel.Visibility = Visibility.Visible;
                        TBPast.Text = itct.iYearSameLimitNum + "次";
                    }
                    else
                    {
                        TBPast_panel.Visibility = Visibility.Collapsed;
                    }
                    //都为隐藏状态时显示提示
                    List<StackPanel> stanellst = VisualTreeOper.GetLogicChildObjects<StackPanel>(popupgrid);
                    bool isfind = false;
                    foreach (var stnl in stanellst)
                    {
                        if (stnl.Visibility == Visibility.Visible)
                        {
                            isfind = true;
                            break;
                        }
                    }

                    if (isfind == false)
                    {
                        tb_brief_panel.Visibility = Visibility.Visible;
                    }

                    popupinteract.PlacementTarget = spbdr;
                    popupinteract.Placement = PlacementMode.Bottom;
                    popupinteract.IsOpen = true;
                }
            }
        }
        #endregion

        #region 关联股票
        /// <summary>
        /// Every stock of every subject in _mSubject is checked against the list of subject names.
        /// Each matching code is kept once, with the first shared list found and its name, unless
        /// it equals nul. Tiles are ordered by the number of shared subjects, most first, skip ST
        /// and new stocks when filtered, and appear only for stocks sharing at least two subjects.
        /// The same dictionaries feed the graph's 关联板块 node.
        /// </summary>
        private void LoadMiddleStockSubject(string nul)
        {
            wp_list.Children.Clear();
            btn_left.Visibility = Visibility.Collapsed;

            if (_mSubject?.Count > 0)
            {

                // 全部包括的按题材先
                List<StockSubjectInfo> minStockSubjectLst = new List<StockSubjectInfo>();
                List<LANBENOR.Model.PlateInfo> allPlateInfoLst = new List<LANBENOR.Model.PlateInfo>();
                _mSubject.ForEach(it =>
                {
                    if (it.vStockSubjectInfo != null)
                    {
                        minStockSubjectLst.AddRange(it.vStockSubjectInfo);
                    }
                    allPlateInfoLst.Add(new LANBENOR.Model.PlateInfo() { sPlateName = it.sBlockName });
                });
                foreach (var itmin in minStockSubjectLst)
                {
                    if (itmin.vPlateInfo != null && itmin.vPlateInfo.Count > 0)
                    {
                        // Intersect uses PlateInfoComparer to match the stock's plates against the
                        // subject names, which are wrapped as PlateInfo.
                        List<LANBENOR.Model.PlateInfo> commonLst = itmin.vPlateInfo.Intersect(allPlateInfoLst, new PlateInfoComparer()).ToList();
                        if (commonLst.Count > 0)
                        {
                            // The first entry for a code wins; later subjects containing the same
                            // stock neither add to its list nor replace it.
                            if (!_subcodePlate.ContainsKey(itmin.sDtSecCode) && itmin.sDtSecCode != nul)
                            {
                                _subcodePlate.Add(itmin.sDtSecCode, commonLst);
                                _subcodeName.Add(itmin.sDtSecCode, itmin.sSecName);
                            }
                        }
                    }
                }

                foreach (KeyValuePair<string, List<LANBENOR.Model.PlateInfo>> x in _subcodePlate.OrderByDescending(key => key.Value.Count))
                {
                    if (FilterSt == true && QuoteCore.IsSTStcok(x.Key))
                    {
                        continue;
                    }

                    if (FilterNew == true && QuoteCore.IsNewStcok(x.Key))
                    {
                        continue;
                    }

                    // A stock that shares only one subject is recorded in the dictionaries but
                    // gets no tile.
                    if (x.Value.Count >= 2)
                    {
                        // Tag holds the code, which MiddleStockPanelClick uses as the key into
                        // _subcodePlate and _subcodeName.
                        Border panelitem = new Border()
                        {
                            Width = double.NaN,
                            MinWidth = 90,
                            Height = 48,
                            Cursor = Cursors.Hand,
                            Tag = x.Key,
                        };
                        panelitem.MouseLeftButtonDown += MiddleStockPanelClick;
                        panelitem.Margin = new Thickness(0, 0, 15, 0);
                        panelitem.Background = _smallBgBrush;
                        StackPanel stackpanel = new StackPanel()
                        {
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Orientation = Orientation.Vertical
                        };

                        TextBlock txt_stockname = new TextBlock()
                        {
                            Foreground = _txtBrush4,
                            Text = _subcodeName[x.Key],
                            FontSize = 14,
                            FontWeight = FontWeights.Regular
                        };
                        txt_stockname.Margin = new Thickness(10, 0, 10, 0);

                        TextBlock txt_stockcode = new TextBlock()
                        {
                            Text = x.Key.Substring(4, x.Key.Length - 4),
                            Foreground = _txtNameBrush,
                            FontSize = 14,
                            FontWeight = FontWeights.Regular
                        };
                        txt_stockcode.Margin = new Thickness(10, 0, 10, 0);
                        stackpanel.Children.Add(txt_stockname);
                        stackpanel.Children.Add(txt_stockcode);

                        panelitem.Child = stackpanel;
                        wp_list.Children.Add(panelitem);
                    }
                }
                ResetListContainer();
            }
            else
            {
                // With no subjects, the graph is cleared along with the strip.
                if (_chromeBrowser != null && _chromeBrowser.IsBrowserInitialized)
                {
                    _cefData = string.Empty;
                    LoadKLineData();
                }
                txt_loading.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// A single click highlights the tile and outlines each subject tile whose block name is
        /// among this stock's shared subjects, clearing the outline on the others. Any other click
        /// count sends the code to other modules. A sender that is not a Border, or a Tag that is
        /// not a non-empty string, does nothing.
        /// </summary>
        private void MiddleStockPanelClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 1)
            {
                var mtr = sender as Border;

                if (mtr == null)
                {
                    return;
                }

                var code = mtr.Tag as string;

                if (code == null || string.IsNullOrEmpty(code))
                {
                    return;
                }

                RefreshWhiteGraph();
                mtr.Background = _smallBgBrushMouseOver;
                var tagStockInfos = _subcodePlate[code];

                // 更新题材区域
                foreach (var childrenuuid in panel_stackpanel.Children)
                {
                    if (!(childrenuuid is Border wp_Child))
                    {
                        continue;
                    }

                    var itm = wp_Child.Tag as LimitStockInSubject;
                    if (itm == null)
                    {
                        continue;
                    }

                    wp_Child.BorderThickness = new Thickness(0);
                    wp_Child.BorderBrush = System.Windows.Media.Brushes.Transparent;
                    if (tagStockInfos.FindIndex(it =>
                        {
                            return it.sPlateName == itm.sBlockName;
                        }) != -1)
                    {
                        wp_Child.BorderThickness = new Thickness(1);
                        wp_Child.BorderBrush = _txtBrush3;
                    }
                }
            }
            else
            {
                var mtr = sender as Border;

                if (mtr == null)
                {
                    return;
                }

                var code = mtr.Tag as string;
                if (code == null || string.IsNullOrEmpty(code))
                {
                    return;
                }

                var data = new MMsgContent(new MQuote
                {
                    SecCode = code
                });
                // 执行股票关联
                CrosslinkManager.Instance.Send(ModuleIdEnum.Discovery, data);
            }

        }
        /// <summary>
        /// Returns every related-stock tile to the default background.
        /// </summary>
        private void RefreshWhiteGraph()
        {
            foreach (var childrenuuid in wp_list.Children)
            {
                if (childrenuuid is Border wp_Child)
                {
                    wp_Child.Background = _smallBgBrush;
                }
            }
        }
        /// <summary>
        /// The same toggle as btnconceptUpdown_Click, applied to the related-stock strip, which has
        /// a fixed height of 48 pixels in the arrow-up state.
        /// </summary>
        private void btnbordUpDown_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is IconButton))
                return;

            var minbtn = sender as IconButton;
            if (minbtn.ResourceKey == "arrow-up")
            {
                arearow.Height = new GridLength(0, GridUnitType.Auto);
                minbtn.ResourceKey = "arrow-down";
                foreach (var minChild in wp_list.Children)
                {
                    if (minChild is Border minBorder)
                    {
                        minBorder.Margin = new Thickness(0, 0, 15, 8);
                    }
                }
            }
            else
            {
                arearow.Height = new GridLength(48, GridUnitType.Pixel);
                minbtn.ResourceKey = "arrow-up";
                foreach (var minChild in wp_list.Children)
                {
                    if (minChild is Border minBorder)
                    {
                        minBorder.Margin = new Thickness(0, 0, 15, 0);
                    }
                }
            }
        }

        #endregion
        #region cef

        #region TabItem控制事件
        /// <summary>
        /// Posts LoadKLineData once the browser reports it is initialized; that first call reloads
        /// the page instead of sending data.
        /// </summary>
        private void _chromeBrowser_IsBrowserInitializedChanged(object sender, IsBrowserInitializedChangedEventArgs e)
        {
            if (e.IsBrowserInitialized)
                Dispatcher?.BeginInvoke(new Action(LoadKLineData));
        }

        /// <summary>
        /// True until the first LoadKLineData call, which reloads the graph page and returns
        /// without sending data; every later call only sends _cefData to the page that is already
        /// loaded.
        /// </summary>
        private bool isRefresh = true;
        private void LoadKLineData()
        {
            // Does nothing until the browser is initialized. An empty _cefData produces
            // setReasoningData();, which the reset paths use to clear the graph.
            if (!_chromeBrowser.IsBrowserInitialized)
                return;

            if (isRefresh)
            {
                _chromeBrowser?.GetBrowser()?.StopLoad();
                _chromeBrowser?.Load("file:" + PathConstants.RootPath + "/help/our-star-html/reasoning/reasoning_fly.html");
                isRefresh = false;
                return;
            }

            _chromeBrowser?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync("setReasoningData(" + _cefData + ");", "about:blank", 0);
        }

        private void _chromeBrowser_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks the page to resize its drawing when the browser control changes size, once the
        /// browser is initialized.
        /// </summary>
        private void _chromeBrowser_SizeChanged(object sender, EventArgs e)
        {
            if (_chromeBrowser != null && _chromeBrowser.IsBrowserInitialized)
            {
                _chromeBrowser?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync(@"if(model){model.resize();}", "about:blank", 0);
            }
        }
        #endregion

        /// <summary>
        /// The follow-up is posted to the dispatcher so that DoAfter runs on the UI thread, where
        /// bkview can be changed.
        /// </summary>
        private void _chromeBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            Dispatcher?.BeginInvoke(new Action(DoAfter));
        }
        #endregion

        #region 浏览器加载后执行
        /// <summary>
        /// After each frame load, sends the current _cefData to the page's changeTheme function and
        /// makes bkview visible; after the initial reload this is whatever data exists at that
        /// moment, which may still be empty.
        /// </summary>
        private void DoAfter()
        {
            _chromeBrowser?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync("changeTheme(" + _cefData + ");", "about:blank", 0);
            bkview.Visibility = Visibility.Visible;
        }
        #endregion

        #region 设置ui样式
        /// <summary>
        /// Returns all three areas to their empty state: the summary text, both strips and the
        /// related-stock panel are cleared, placeholders are shown and scroll buttons hidden. It
        /// leaves the graph page alone; callers that want the graph cleared set _cefData to empty
        /// and call LoadKLineData themselves.
        /// </summary>
        private void OnReset()
        {
            topicname.Text = string.Empty;
            topicnum.Text = "暂无题材关联数；";
            wp_list.Children.Clear();
            txt_loading.Visibility = Visibility.Visible;
            btn_left.Visibility = Visibility.Collapsed;
            panel_stackpanel.Children.Clear();
            txt_awaiting.Visibility = Visibility.Visible;
            btn_right.Visibility = Visibility.Collapsed;
            btnintermediate.Visibility = Visibility.Collapsed;
            btnfauitem.Visibility = Visibility.Visible;
            panelinteract.Children.Clear();
            panelinteract.Visibility = Visibility.Collapsed;
            txt_loading3.Visibility = Visibility.Visible;
        }
        #endregion
        /// <summary>
        /// Copies FilterSt into the grid strategy and reloads, so callers set FilterSt first;
        /// DoFilterNew does the same for FilterNew.
        /// </summary>
        public void DoFilterSt()
        {
            _strategy.FilterStStock = FilterSt;
            UpdateFilter();
        }
        public void DoFilterNew()
        {
            _strategy.FilterNewStock = FilterNew;
            UpdateFilter();
        }

        /// <summary>
        /// Reloads the grid with the new filters. If a CurrentLimitStockDeduction row is selected,
        /// it sets code from that row and calls LoadConceptLink directly instead of waiting for the
        /// next timer run.
        /// </summary>
        private void UpdateFilter()
        {
            quotegrid.LoadData(true);
            // 刷新到关联列表
            if (quotegrid.SelectedItem != null)
            {
                if (quotegrid.SelectedItem is CurrentLimitStockDeduction mitem)
                {
                    code = mitem.SecCode;
                    LoadConceptLink();
                }
            }
        }

        /// <summary>
        /// Pauses the refresh timer without clearing code.
        /// </summary>
        public void AbortTimer()
        {
            _timerThread?.Wait();
        }

        /// <summary>
        /// Restarts the timer with false, whereas a grid selection passes true.
        /// </summary>
        public void StartTimer()
        {
            _timerThread?.Start(false);
        }
    }
}
