/*
 * Hosts a pane of docked module documents in a WPF window, along with a clock, a connection-state
 * indicator, a market-index bar with a trend popup and an advisor advertising strip in the title
 * area. Modules arrive through SetContent, through menu opening (OnGlobalAppClick into
 * GlobalOpenHandle) or through crosslink messages (OnCrosslinkedMsg). Each module becomes a
 * LayoutDocument, and selecting that document pushes the module's quote context into
 * DataCenterContext. Keystrokes go first to the selected module's hotkeys, then to the window's
 * own hotkey list, then to the keyboard wizard; a wizard pick is routed to whichever module
 * matches the selected tab. The constructor registers the window under a fresh Uuid, Loaded starts
 * the clock timer and keyboard hook, and Closing releases the hook, the timer and the
 * registrations.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace LANBENOR.App
{
    public partial class FloatingWindow : AIWindow, IModuleBaseInfo, INotifyPropertyChanged, IWindowInfo
    {
        /// <summary>
        /// Relative image paths for the state icon; OpTime and the socket status handler switch
        /// between these two values.
        /// </summary>
        private string UriOffline = "Images/offline.png";
        private string UriOnline = "Images/online.png";

        /// <summary>
        /// Backing fields for the bound title-bar properties; the window is its own DataContext, so
        /// every change must go through OnPropertyChanged to reach the view.
        /// </summary>
        private string imageUrl;
        private Visibility titleAdvertisingVisibility = Visibility.Collapsed;
        private string stateImg;
        private string state;
        private string windowTitle = string.Empty;
        private ImageSource titleLogo;
        private string titleToolTip;
        private double logoWidth;
        private double logoHeight;

        /// <summary>
        /// The members from here through AssignListName, mQuote, mQuotes and SelfGroupGuid are the
        /// quote context that a document's selection handler copies into DataCenterContext when
        /// this object is itself hosted as a module.
        /// </summary>
        public bool IsAssignList { get; set; }

        public string AssignListName { get; set; } = string.Empty;

        public LayoutContent LayoutContent { get; set; }
        public MQuote mQuote { get; set; }

        public List<MQuote> mQuotes { get; set; }

        public string SelfGroupGuid { get; set; }

        public bool IsSelfStock { get; set; }
        /// <summary>
        /// Generated in Initialize and used as the key for the socket connect-status registration,
        /// so the same value unregisters it on Closing.
        /// </summary>
        public Guid InstanceId { get; private set; }
        public ModuleIdEnum ModuleId { get; private set; }
        public string CustomName { get; private set; }
        public bool IsOnline { get; set; }
        /// <summary>
        /// When true, PreviewKeyDown in a hosting window lets the keys in WithOutKeys pass
        /// untouched, but only when no modifier is held.
        /// </summary>
        public bool WithOutHotKeyHandled { get; set; }
        public List<Key> WithOutKeys { get; set; }
        /// <summary>
        ///模块功能热键
        /// </summary>
        public List<GlobalHotKeyMoel> CurrentHotKeys { get; set; }

        /// <summary>
        /// Set in the constructor; ModuleManager registers modules under it, and the keyboard
        /// wizard handler compares it against a sender window's Tag to ignore picks meant for other
        /// windows.
        /// </summary>
        public string Uuid { get; set; }

        /// <summary>
        /// Module assigned last by SetContent; it is the sender for wizard picks that match no
        /// special tab and the source module for click bury-point keys.
        /// </summary>
        public IModuleBaseInfo CurrentModule { get; set; }

        /// <summary>
        /// Left empty; the document selection handlers call BuryPointShowMsg on every module they
        /// select, so this is what runs when this window is the selected module.
        /// </summary>
        public void BuryPointShowMsg()
        {
          
        }

        /// <summary>
        /// Filled by SetAdvisorContent from the advisor lookup and passed to the care detail window
        /// when the advertising strip is clicked.
        /// </summary>
        public string AdvisorId { get; set; }

        /// <summary>
        /// True only after SetContent has shown the title advertisement for a module; the selection
        /// handlers consult it before showing the strip for another module.
        /// </summary>
        public bool AdvertisingVisible { get; set; }

        /// <summary>
        /// Icon of the current advisor, set on the UI thread by SetAdvisorContent.
        /// </summary>
        public string ImageUrl
        {
            get { return imageUrl; }
            set
            {
                imageUrl = value;
                OnPropertyChanged(nameof(ImageUrl));
            }
        }

        /// <summary>
        /// Visibility of the advisor strip in the title area; SetContent, the selection handlers
        /// and OnAdvertisingVisibleChanged all write it.
        /// </summary>
        public Visibility TitleAdvertisingVisibility
        {
            get { return titleAdvertisingVisibility; }
            set
            {
                titleAdvertisingVisibility = value;
                OnPropertyChanged(nameof(TitleAdvertisingVisibility));
            }
        }

        /// <summary>
        /// StateImg and State start as online and trading in Initialize and are then flipped only
        /// by OpTime, according to the server clock.
        /// </summary>
        public string StateImg
        {
            get { return stateImg; }
            set
            {
                stateImg = value;
                OnPropertyChanged(nameof(StateImg));
            }
        }

        public string State
        {
            get { return state; }
            set
            {
                state = value;
                OnPropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// Unlike the other bound properties, this one raises PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        public string WindowTitle
        {
            get { return windowTitle; }
            set
            {
                if (windowTitle != value)
                {
                    windowTitle = value;
                    OnPropertyChanged(nameof(WindowTitle));
                }
            }
        }

        /// <summary>
        /// Returned as text by GetSubScreen; defaults to 1.
        /// </summary>
        public int WindowNo { get; set; } = 1;

        /// <summary>
        /// Built lazily the first time it is read, from a pack resource whose file name includes
        /// the current app version, e.g. Images/Logo_ followed by that version and .png. A value
        /// that is set replaces it and is never rebuilt.
        /// </summary>
        public ImageSource TitleLogo
        {
            get
            {
                if (titleLogo == null)
                {
                    titleLogo = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/Logo_" + CoreConfig.CurrentAppVersion.ToString() + ".png", UriKind.RelativeOrAbsolute));
                }
                return titleLogo;
            }
            set
            {
                titleLogo = value;
                OnPropertyChanged(nameof(TitleLogo));
            }
        }

        /// <summary>
        /// Falls back to the application name the first time it is read while still null.
        /// </summary>
        public string TitleToolTip
        {
            get
            {
                if (titleToolTip == null)
                {
                    titleToolTip = CoreConfig.AppName;
                }
                return titleToolTip;
            }
            set
            {
                titleToolTip = value;
                OnPropertyChanged(nameof(TitleToolTip));
            }
        }

        /// <summary>
        /// Zero counts as unset, so the first read, or any read after setting 0, stores 73 through
        /// the setter and raises a change notification from inside the getter.
        /// </summary>
        public double LogoWidth
        {
            get
            {
                if (logoWidth == 0d)
                {
                    LogoWidth = 73d;
                }
                return logoWidth;
            }
            set
            {
                logoWidth = value;
                OnPropertyChanged(nameof(LogoWidth));
            }
        }

        /// <summary>
        /// Zero counts as unset as well, but the 20 default is written straight to the field, so no
        /// notification fires for the default.
        /// </summary>
        public double LogoHeight
        {
            get
            {
                if (logoHeight == 0d)
                {
                    logoHeight = 20d;
                }
                return logoHeight;
            }
            set
            {
                logoHeight = value;
                OnPropertyChanged(nameof(LogoHeight));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Order matters: Initialize creates InstanceId, which InitializeEvents needs for the
        /// socket registration, and Uuid must exist before ModuleManager.Register and the crosslink
        /// and window-controller registrations that follow.
        /// </summary>
        public FloatingWindow()
        {
            this.InitializeComponent();
            Initialize();
            InitializeEvents();
            this.Uuid = System.Guid.NewGuid().ToString("N");
            ModuleManager.Register(this, this.Uuid);
            Singleton<CrosslinkManager>.Instance.InitializeCompleted(this);
            WindowControler.AddWindow<FloatingWindow>(this);
        }

        /// <summary>
        /// Tears down what Loaded and InitializeEvents set up, so that a closed window receives no
        /// more keyboard hook, wizard, socket or short-wizard callbacks, and closes its hosted
        /// documents.
        /// </summary>
        private void FloatingWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CloseWindow();
            Singleton<KeyboardHook>.Instance.OnKeyDownEvent -= KeyboardHook_OnKeyDownEvent;
            KeyboardWizardHandlerEx.QuoteKeyboardWizardSelected -= KeyboardWizardHandlerEx_QuoteKeyboardWizardSelected;
            // The timer may not exist if the window closes before Loaded ran, hence the
            // null-conditional abort.
            rit?.Abort();
            SocketFactory.DefaultSocket.UnRegisterOnConnectChanged(InstanceId);
            // The bound is re-read on each pass, and each pass closes whichever document is
            // currently first in the pane.
            for (int i = 0; i < documentPane.ChildrenCount - 1; i++)
            {
                var children = this.documentPane.Children;
                children?.FirstOrDefault()?.Close();
            }
            Singleton<ShortWizardManager>.Instance.UnRegisterNotify(this, OpHide);
        }
        private void CloseWindow()
        {
        }

        /// <summary>
        /// Dispatches on the runtime type of the message content: a module-id dictionary opens apps
        /// in the angle module, the string NavigationPage moves to the next tab, a ProductModel
        /// opens its product tab and a MsgTipInfo shows a tip. Null messages or null content are
        /// ignored.
        /// </summary>
        public void OnCrosslinkedMsg(IMessage msg)
        {
            if (msg == null || msg.MsgContent == null)
                return;
            Dictionary<string, ModuleIdEnum> content = msg.MsgContent as Dictionary<string, ModuleIdEnum>;
            ModuleIdEnum secondModuleId;
            if (content != null)

            {
                Dictionary<string, ModuleIdEnum> dictionary = content;
                // Only the presence of the "card" or "ipTV" key matters here; the ModuleIdEnum
                // value stored under it is not read. Each present key posts its own send to the
                // angle module on the dispatcher.
                if (dictionary.TryGetValue("card", out ModuleIdEnum firstModuleId))
                    Dispatcher.BeginInvoke(() =>
                    {
                        // Product ids here are fixed; the AppModel is wrapped as a main-menu
                        // message and sent from the module hosted in this window's LayoutContent.
                        var angleModel = new MMsgContent(new AppModel()
                        {
                            ProductIdNantong = null,
                            ProductId = "130000",
                            ProductName = "示例应用",
                            ModuleId = null
                        }, SenderType.MainMenu, null, null);
                        Singleton<CrosslinkManager>.Instance.Send(LayoutContent.Content as AIModuleBase, ModuleIdEnum.AngleModule, angleModel, false, null, null);
                    });
                if (dictionary.TryGetValue("ipTV", out secondModuleId))
                    Dispatcher.BeginInvoke(() =>
                    {
                        var angleModel = new MMsgContent(new AppModel()
                        {
                            ProductIdNantong = null,
                            ProductId = "120000",
                            ProductName = "IPTV",
                            ModuleId = null
                        }, SenderType.MainMenu, null, null);
                        Singleton<CrosslinkManager>.Instance.Send(LayoutContent.Content as AIModuleBase, ModuleIdEnum.AngleModule, angleModel, false, null, null);
                    });
            }
            var activeOrderOperate = msg.MsgContent as string;
            LayoutContent layoutContent;
            int num;
            // Cycles activation to the tab after the active one and wraps around. With three tabs
            // and the active one at index 2, which equals Count-1, the first tab is chosen; with
            // index 0, the tab at index 1 is chosen.
            if (activeOrderOperate != null && activeOrderOperate.Equals("NavigationPage"))
            {
                layoutContent = null;
                foreach (var item in documentPane.Children)
                {
                    if (item.IsActive)
                    {
                        num = documentPane.Children.IndexOf(item);
                        if (num == documentPane.Children.Count - 1)
                        {
                            layoutContent = documentPane.Children?.FirstOrDefault();
                            break;
                        }
                        layoutContent = documentPane.Children[num + 1];
                        break;
                    }
                }
                // Activation and the crosslink notification happen only when the chosen tab is not
                // already active, so a single tab that is already active is left as it is.
                if (layoutContent != null && !layoutContent.IsActive)
                {
                    layoutContent.IsActive = true;
                    Singleton<CrosslinkManager>.Instance.InitializeCompleted(layoutContent.Content as IModuleBaseInfo);
                }
            }
            // These type checks are independent of the ones above, but since the content has one
            // runtime type, at most one branch acts on a given message.
            if (msg.MsgContent != null)
            {

                ProductModel productModel;
                if ((productModel = (msg.MsgContent as ProductModel)) != null)
                {
                    SendSelectProductEntity(productModel);
                }
            }
            if (msg.MsgContent != null)
            {
                MsgTipInfo msgTip;
                if ((msgTip = (msg.MsgContent as MsgTipInfo)) != null)
                {
                    HandlerMsgTip(msgTip);
                }
            }
        }
        /// <summary>
        /// 选中产品
        /// </summary>
        /// <param name="productModel"></param>
        private void SendSelectProductEntity(ProductModel productModel)
        {
            try
            {
                // A product's tab is identified by its ContentId equal to the product id, so
                // sending the same product again reuses its tab instead of opening a duplicate.
                LayoutContent selectedContent = null;
                var menu = MenuManager.GetMenu(ModuleIdEnum.MainWindowProduct);
                foreach (var item in documentPane.Children)
                {
                    if (item.ContentId == productModel.ProductId)
                    {
                        selectedContent = item;
                        break;
                    }
                }
                if (selectedContent == null)
                {
                    // New product tabs always use the module created from the MainWindowProduct
                    // menu; only the title and ContentId come from the product, and CanClose comes
                    // from that menu.
                    selectedContent = new LayoutDocument() { CanFloat = false };
                    var module = ModuleManager.CreateModule(menu);
                    selectedContent.Content = module;
                    module.LayoutContent = selectedContent;
                    selectedContent.Title = productModel.ProductName;
                    selectedContent.CanClose = menu.CanClose;
                    selectedContent.ContentId = productModel.ProductId;
                    documentPane.Children.Add(selectedContent);
                    selectedContent.Closed += delegate
                    {
                    };
                    selectedContent.IsSelectedChanged += delegate
                    {
                    };
                }
                // InitializeCompleted tells the crosslink manager the module is ready, and it is
                // called only when this call makes the tab active.
                if (!selectedContent.IsActive)
                {
                    selectedContent.IsActive = true;
                    Singleton<CrosslinkManager>.Instance.InitializeCompleted(selectedContent.Content as IModuleBaseInfo);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
                // Any failure in lookup, module creation or pane insertion is logged and reported
                // in a dialog instead of reaching the crosslink caller.
                MessageLightDialog.ShowRePort("打开功能\"" + "" + "\"失败： " + ex.Message + " ！", ex.Message + ex.InnerStackTrace(), ModuleIdEnum.Default.ToString(), "提示", false, null);
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs from the constructor before any event wiring; making the window its own DataContext
        /// is what binds the title-bar properties above.
        /// </summary>
        private void Initialize()
        {
            this.Title = CoreConfig.AppName;
            ModuleId = ModuleIdEnum.Default;
            this.InstanceId = System.Guid.NewGuid();
            CustomName = "浮动窗口";
            this.DataContext = this;
            // This placeholder document starts active, so the angle-module sends in
            // OnCrosslinkedMsg have a LayoutContent to read Content from.
            LayoutContent = new LayoutDocument();
            LayoutContent.IsActive = true;
            StateImg = UriOnline;
            State = "交易中";
            InitializeCurrentHotKeys();
        }


        private void InitializeEvents()
        {
            this.Loaded += new System.Windows.RoutedEventHandler(FloatingWindow_Loaded);
            this.Closing += new System.ComponentModel.CancelEventHandler(FloatingWindow_Closing);
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(InstanceId, new EventHandler<ConnectStatus>(SokcetMonitor_StatusEvent));
            this.PreviewKeyDown += FloatingWindow_PreviewKeyDown;
            this.PreviewTextInput += FloatingWindow_PreviewTextInput;
            KeyboardWizardHandlerEx.QuoteKeyboardWizardSelected += KeyboardWizardHandlerEx_QuoteKeyboardWizardSelected;
        }

        /// <summary>
        /// A plus typed with Shift held is dropped here and never reaches the keyboard wizard.
        /// Other text reaches the wizard only when no modifier is held.
        /// </summary>
        private void FloatingWindow_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Text == "+")
            {
                return;
            }
            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                KeyboardWizardHandlerEx.PreviewTextInputHandler(sender, e);
            }
        }

        /// <summary>
        /// Key handling is layered: the selected module's own hotkeys win, then the window's hotkey
        /// list swallows its keys, and only an unclaimed key is handed to the keyboard wizard.
        /// </summary>
        private void FloatingWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var key = e.Key;
            // With Alt held, WPF reports Key.System and puts the real key in SystemKey, so the
            // hotkey matching uses the resolved key.
            if (key == Key.System)
            {
                key = e.SystemKey;
            }

            #region 模块内部定义的热键
            var knowSelected = documentPane.SelectedContent;
            if (knowSelected != null && knowSelected.IsActive && knowSelected.IsSelected)
            {
                if (knowSelected.Content is IModuleBaseInfo module)
                {
                    // The exemption test uses e.Key, not the resolved key, and applies only
                    // without modifiers; an exempt key returns before any hotkey or wizard
                    // handling.
                    if (Keyboard.Modifiers == ModifierKeys.None && module.WithOutHotKeyHandled)
                    {
                        if (module != null && module.WithOutKeys.Contains(e.Key))
                            return;
                    }
                    var customKey = module?.CurrentHotKeys?.FirstOrDefault(x => x.ModifierKeys == Keyboard.Modifiers && x.Key == key);
                    if (customKey != null)
                    {
                        // The hotkey action runs asynchronously through BeginInvoke, and the
                        // return stops the key from also reaching the wizard.
                        customKey.DoSomething?.BeginInvoke(key, Keyboard.Modifiers, null, null);
                        return;
                    }
                }
            }
            #endregion

            #region 框架定义的热键
            #region 公共热键

            // Matching a window-level hotkey just returns, which keeps the key away from the
            // keyboard wizard; no action is invoked from here.
            var defaultKey = CurrentHotKeys?.Where(x => x.ModifierKeys == Keyboard.Modifiers).FirstOrDefault(x => x.Key == key);
            if (defaultKey != null)
            {
                return;
            }
            #endregion

            #endregion

            KeyboardWizardHandlerEx.PreviewKeyDownHandler(sender, e);
        }

        /// <summary>
        /// The hotkey is registered with a null action, so its only effect is to be claimed, and
        /// thereby withheld from the wizard, by PreviewKeyDown.
        /// </summary>
        private void InitializeCurrentHotKeys()
        {
            if (this.CurrentHotKeys == null)
            {
                this.CurrentHotKeys = new List<GlobalHotKeyMoel>();
            }
            //Ctrl-Shift-A 上一个活动菜单
            CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.A, ModifierKeys.Control | ModifierKeys.Shift, null));
        }



        /// <summary>
        /// IsOnline goes true before anything else. OpHide is called once with the current
        /// short-wizard state so the search button matches it before the first notification
        /// arrives.
        /// </summary>
        void FloatingWindow_Loaded(object sender, RoutedEventArgs e)
        {
            IsOnline = true;
            RefreshIndex();
            Singleton<ShortWizardManager>.Instance.RegisterNotify(this, OpHide);
            OpHide(Singleton<ShortWizardManager>.Instance.IsShowOrHide());
            Singleton<KeyboardHook>.Instance.OnKeyDownEvent += new KeyboardHook.KeyboardEventHandler(KeyboardHook_OnKeyDownEvent);
        }

        /// <summary>
        /// The keyboard hook is global, so this handler acts only while this window is visible,
        /// active and not minimized; Alt+Q opens the stock notes panel.
        /// </summary>
        private void KeyboardHook_OnKeyDownEvent(object sender, KeyArgs e)
        {
            var key = e.Key;
            var modifierKeys = e.ModifierKeys;
            var isAllow = IsVisible && IsActive && WindowState != WindowState.Minimized;
            if (!isAllow)
            {
                return;
            }

            if (key == Key.Q && modifierKeys == ModifierKeys.Alt)
            {
                var isShow = false;
                LayoutContent selectedContent = documentPane.SelectedContent;
                if (selectedContent != null && selectedContent.IsActive && selectedContent.IsSelected)
                {
                    if (selectedContent.Content is IModuleBaseInfo module)
                    {
                        // For the two stock-list modules, the notes manager gets the group guid of
                        // the first SecStockListGrid in the module's visual tree; the panel is
                        // marked to show even when no grid is found.
                        if ((int)module.ModuleId == 10000 || module.ModuleId == ModuleIdEnum.SelfSelectedStock)
                        {
                            var stockGrid = VisualTreeOper.FindFirstVisualChild<SecStockListGrid>(selectedContent.Content as DependencyObject);
                            if (stockGrid != null)
                            {
                                LazySingleton<StockNoteManager>.Instance.GroupGuid = stockGrid.GetGroupGuid();
                            }
                            isShow = true;
                        }
                        // For this module the group comes from the Tag of the selected tab item,
                        // with an empty string when the Tag is null.
                        if ((int)module.ModuleId == 30000)
                        {
                            var stockTab = VisualTreeOper.FindFirstVisualChild<AiTabControl>(selectedContent.Content as DependencyObject);
                            if (stockTab != null)
                            {
                                var selectedTab = stockTab.SelectedItem as AiTabItem;
                                if (selectedTab != null)
                                {
                                    LazySingleton<StockNoteManager>.Instance.GroupGuid = selectedTab.Tag == null ? string.Empty : selectedTab.Tag.ToString();
                                }
                            }
                            isShow = true;
                        }
                    }
                }
                // Called even when no qualifying module is selected, with isShow false in that
                // case.
                StockNotesPanel.ShowWindow(this, isShow);
            }
        }
        private void KeyboardWizardHandlerEx_QuoteKeyboardWizardSelected(object sender, QuoteKeyboardEventArgs e)
        {
            // Wizard windows carry their owner's Uuid in Tag, so a pick from a wizard owned by
            // another window is ignored; senders that are not windows are always handled.
            if (sender is Window win)
            {
                var tag = win.Tag;
                if (tag == null || tag.ToString() != Uuid)
                    return;
            }
            var currentStockInfo = e.StockInfo;
            // Entries whose self-stock button is not visible are sent as a plain wizard message by
            // security code, and none of the tab routing below runs for them.
            if (currentStockInfo != null && currentStockInfo.SelfStockButtonVisibility != Visibility.Visible)
            {
                FunctionHotKeyHandler.SendKeyboardWizardMsg(currentStockInfo.sDtSecCode);
                return;
            }
            // Tabs are matched by ContentId against the enum's integer value as text, which is how
            // GlobalOpenHandle names tabs opened from menus.
            var knowSelected = this.documentPane.Children.FirstOrDefault(x => x.IsActive && x.IsSelected && (x.ContentId.Equals(((int)ModuleIdEnum.MyCollectionMGrid).ToString()) || x.ContentId.Equals(((int)ModuleIdEnum.QuatationSignal).ToString())));

            // When neither the collection tab nor the signal tab is the selected active one, the
            // pick goes to MyCollectionStockGrid in the final else.
            if (knowSelected != null && knowSelected.IsActive && knowSelected.IsSelected)
            {
                if (knowSelected.ContentId.Equals(((int)ModuleIdEnum.MyCollectionMGrid).ToString()))
                {
                    var quote = new MMultiStock()
                    {
                        Name = string.Empty,
                        Quote = new MQuote()
                        {
                            SecCode = e.StockInfo?.sDtSecCode,
                            StockName = e.StockInfo?.sCHNShortName,
                            Snapshot = QuoteCore.GetQuote(e.StockInfo?.sDtSecCode)
                        },
                        ListQuote = null,
                        MultiStockType = EMultiStockType.SubOrderNewStock
                    };
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MyCollectionMGrid, quote, true);
                    return;
                }
                else if (knowSelected.ContentId.Equals(((int)ModuleIdEnum.QuatationSignal).ToString()))
                {
                    // If no snapshot exists for the code, this branch sends nothing and falls out
                    // of the method.
                    var snapshot = QuoteCore.GetQuote(e.StockInfo?.sDtSecCode);
                    if (snapshot != null)
                    {
                        // Index and fund-index securities are sent to the self-selected stock
                        // module; all other security types go to the signal module itself.
                        if (snapshot.StockType == E_SEC_TYPE.INDEX || snapshot.StockType == E_SEC_TYPE.FUND_INDEX)
                        {
                            Singleton<CrosslinkManager>.Instance.Send(this, ModuleIdEnum.SelfSelectedStock, new MMsgContent(new MQuote() { SecCode = e.StockInfo?.sDtSecCode, StockName = e.StockInfo?.sCHNShortName, Snapshot = snapshot }, SenderType.PlateOrTrendSeveral), true);
                        }
                        else
                        {
                            var quote = new MQuote()
                            {
                                SecCode = e.StockInfo?.sDtSecCode,
                                StockName = e.StockInfo?.sCHNShortName,
                                Snapshot = QuoteCore.GetQuote(e.StockInfo?.sDtSecCode)
                            };
                            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.QuatationSignal, new MMsgContent(quote), true, null);
                        }
                        return;
                    }
                }
            }
            else
            {
                // Uses CurrentModule as the sender, so this is the last module assigned through
                // SetContent, or null if none has been.
                Singleton<CrosslinkManager>.Instance.Send(this.CurrentModule, ModuleIdEnum.SelfSelectedStock, new MMsgContent(new MQuote() { SecCode = e.StockInfo?.sDtSecCode, StockName = e.StockInfo?.sCHNShortName, Snapshot = QuoteCore.GetQuote(e.StockInfo?.sDtSecCode) }, SenderType.PlateOrTrendSeveral), true);
            }
        }
        /// <summary>
        /// 行情指数点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketIndexBar_OnMarketIndexClicked(object sender, QuoteEventArgs e)
        {
            // An index click on the bar sends its snapshot to the self-selected stock module.
            Singleton<CrosslinkManager>.Instance.Send(this, ModuleIdEnum.SelfSelectedStock, new MMsgContent(e.QuoteSnapshot), true);
        }


        #region 大盘指数鼠标经过

        /// <summary>
        /// 鼠标进入某个大盘坐标
        /// </summary>
        private void MarketIndexBar_OnMouseEnter(object sender, QuoteEventArgs e)
        {
            var quote = e.QuoteSnapshot;
            if (quote != null)
            {
                // The popup reads a fresh quote for the hovered code; when no quote is cached the
                // popup stays closed.
                var qsdata = QuoteCore.GetQuote(quote.SecCode);
                if (qsdata != null)
                {
                    // The quote time is formatted as a full timestamp and the current price with
                    // two decimals; the previous close is kept as a number for the trend drawing.
                    var historyTrendModel = new HistoryTrendModel() { Date = DateTimeUtil.GetDateTime(qsdata.iTime).ToString("yyyy-MM-dd HH:mm:ss"), SecCode = qsdata.SecCode, StockName = qsdata.sSecName, MarketType = qsdata.MarketNo, Value = qsdata.fNow.ToString("#0.00"), PreClose = qsdata.fClose, StockType = qsdata.StockType };
                    popupTrend.HistoryTrendData = historyTrendModel;
                    trendPopup.PlacementTarget = popupTargetGrid;
                    trendPopup.IsOpen = true;
                }
            }
        }

        private void ContainerPopup_MouseLeave(object sender, MouseEventArgs e)
        {
            trendPopup.IsOpen = false;
        }

        /// <summary>
        /// Keeps the open popup following the pointer along the bar: a cursor at x=250 on the bar
        /// gives a horizontal offset of 240.
        /// </summary>
        private void MarketIndexBar_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (trendPopup.IsOpen)
            {
                Point hit = Mouse.GetPosition(marketIndexBar);
                trendPopup.HorizontalOffset = hit.X - 10d;
            }
        }

        /// <summary>
        /// 大盘鼠标划过二次确认
        /// </summary>
        private void FloatingWindow_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point hit = e.GetPosition(marketIndexBar);
            bool isInBar = true;
            if (hit.X < 0d || hit.Y < 0d || hit.X > marketIndexBar.ActualWidth || hit.Y > marketIndexBar.ActualHeight)
            {
                isInBar = false;
            }
            if (!isInBar)
            {
                Point popupHit = e.GetPosition(trendPopupBorder);
                if (popupHit.X < 0d || popupHit.Y < 0d || popupHit.X > trendPopup.Width || popupHit.Y > trendPopup.Height)
                {
                    trendPopup.IsOpen = false;
                    return;
                }
            }
        }

        private void FloatingWindow_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the window closes the popup unless the pointer is over the popup border
            // area.
            Point hit = e.GetPosition(trendPopupBorder);
            if (hit.X < 0d || hit.Y < 0d || hit.X > trendPopup.Width || hit.Y > trendPopup.Height)
            {
                trendPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Registering events on open and logging them out on close ties the trend control's
        /// updates to the popup being visible.
        /// </summary>
        private void TrendPopup_Closed(object sender, EventArgs e)
        {
            popupTrend.LogoutEvent();
        }

        private void TrendPopup_Opened(object sender, EventArgs e)
        {
            popupTrend.RegistEvent();
        }
        #endregion

        #region 系统功能菜单
        /// <summary>
        /// Entry point for opening a menu item: blocked when the user lacks the item's authority; a
        /// link item without addftir is sent to its parent module instead of opening a tab; window
        /// and plugin items do nothing here. Layout items and linked items with addftir fall
        /// through to GlobalOpenHandle.
        /// </summary>
        private void OnGlobalAppClick(MenuModel menu, bool addftir, bool isOpenFile = false)
        {
            if (!menu.AuthorityId.IsNull() && !DataCenterContext.IsAllowed(menu.AuthorityId))
            {
                // The tip tells the user the function is not subscribed and how to request it.
                MessageLightDialog.ShowTip("您未订阅此功能，请通过support@company.example申请！", "提示");
                return;
            }
            switch (menu.MenuOpenType)
            {
                case MenuOpenEnum.LinkOpen:
                    if (!addftir)
                    {
                        Singleton<CrosslinkManager>.Instance.Send((ModuleIdEnum)menu.ParentID, menu, true);
                        return;
                    }
                    break;
                case MenuOpenEnum.LayoutOpen:
                    break;
                case MenuOpenEnum.WindowOpen:
                case MenuOpenEnum.PluginOpen:
                    return;
            }
            // The value passed on is isOpenFile, which GlobalOpenHandle receives as its
            // action-tracking flag.
            GlobalOpenHandle(menu, isOpenFile);
        }

        /// <summary>
        /// Always passes true as addftir, and its own argument as isOpenFile.
        /// </summary>
        private void OpenModuleByMenuId(ModuleIdEnum menuId, bool addftir)
        {
            var menu = MenuManager.GetMenu(menuId);
            if (menu != null)
            {
                OnGlobalAppClick(menu, true, addftir);
            }
        }

        /// <summary>
        /// 功能打开方式
        /// </summary>
        private void GlobalOpenHandle(MenuModel model, bool addftir)
        {
            if (model == null)
            {
                return;
            }
            try
            {
                // Lookup order: a docked document whose ContentId is the menu id, then any
                // document in the docking manager's floating windows whose module id equals the
                // menu id; a new document is created only when neither exists.
                LayoutContent selectedContent = null;
                foreach (var item in documentPane.Children)
                {
                    if (item.ContentId == model.Id.ToString())
                    {
                        selectedContent = item;
                        break;
                    }
                }
                if (selectedContent == null && dockingManager.Layout.FloatingWindows.Count > 0)
                {
                    foreach (var item in dockingManager.Layout.FloatingWindows)
                    {
                        // The break only ends the inner loop, so this null check is what keeps
                        // later floating windows from overwriting a match already found.
                        if (selectedContent == null)
                            foreach (var ww in item.Children)
                            {
                                selectedContent = ww as LayoutDocument;
                                IModuleBaseInfo ib = selectedContent?.Content as IModuleBaseInfo;
                                if (model.Id == (int)ib.ModuleId)
                                {
                                    break;
                                }
                                selectedContent = null;
                            }
                    }
                }
                if (selectedContent == null)
                {
                    selectedContent = new LayoutDocument();
                    selectedContent.CanFloat = false;
                    // The module is obtained through ModuleManager with this window's Uuid, tying
                    // it to this window.
                    var module = ModuleManager.GetModule(model, Uuid);
                    selectedContent.Content = module;
                    module.LayoutContent = selectedContent;

                    // The tab title prefers the parent menu's name when there is one, except for
                    // the bigScreen item, which always shows its own display name.
                    var title = model.ParentMenuName.IsNull() ? model.DisplayName : model.ParentMenuName;
                    if (model.Name == "bigScreen")
                    {
                        title = $"{ model.DisplayName}";
                    }
                    selectedContent.Title = title;

                    selectedContent.CanClose = model.CanClose;
                    selectedContent.ContentId = model.Id.ToString();
                    documentPane.Children.Add(selectedContent);
                    // Closing goes through DocumentPaneCloseCheck, so closing the last document
                    // asks whether to close the whole window.
                    selectedContent.Closing += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.LayoutContent_Closing);
                    selectedContent.Closed += delegate
                    {
                        if (selectedContent != null)
                        {
                            var engine = selectedContent.Content as AIModuleBase;
                            // On close, a bury-point click event is sent from CurrentModule with a
                            // key built from CurrentModule's and the closed module's keys. The
                            // advertising subscription is removed, the module is marked offline
                            // and a collection is forced.
                            if (CurrentModule != null && (CurrentModule is AIModuleBase engineOld))
                            {
                                var key = $"{engineOld.ModuleId.GetBuryPointKey()}{engine.ModuleId.GetBuryPointKey()}";
                                engineOld.SendBuryPointMsg(key, BuryPoint_EventType.ClickEntry);
                            }
                            if (selectedContent.Content is IAdvertisingInfo advInfo)
                            {
                                advInfo.OnAdvertisingVisibleChanged -= OnAdvertisingVisibleChanged;
                            }
                        }
                        module.IsOnline = false;
                        GC.Collect();
                    };
                    if (module is IAdvertisingInfo advInfo1)
                    {
                        advInfo1.OnAdvertisingVisibleChanged += OnAdvertisingVisibleChanged;
                    }
                    selectedContent.IsSelectedChanged += delegate
                    {
                        if (selectedContent.IsSelected)
                        {
                            // The quote fields are published at Render priority, after the current
                            // input work, while ModuleId is set at once; readers of
                            // DataCenterContext may briefly see the new ModuleId with the old
                            // quote context.
                            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                            {
                                DataCenterContext.Quote = module.mQuote;
                                DataCenterContext.Quotes = module.mQuotes;
                                DataCenterContext.SelfGroupGuid = module.SelfGroupGuid;
                                DataCenterContext.IsAssignList = module.IsAssignList;
                                DataCenterContext.AssignListName = module.AssignListName;
                            }));
                            DataCenterContext.ModuleId = module.ModuleId;
                            module.BuryPointShowMsg();
                            if (module is IAdvertisingInfo advInfo)
                            {
                                // The title advertisement appears only when the window already
                                // shows advertising, the module's own ad area is hidden and the
                                // module allows ads; in every other case the strip is collapsed.
                                if (this.AdvertisingVisible && !advInfo.AdvertisingVisible && advInfo.EnableShowAdvertising)
                                {
                                    this.TitleAdvertisingVisibility = Visibility.Visible;
                                    HandlerAdvisorContent(advInfo.AdvisorId);
                                }
                                else
                                {
                                    this.TitleAdvertisingVisibility = Visibility.Collapsed;
                                }
                            }
                        }
                    };
                    selectedContent.MouseLeftButtonDown += new EventHandler(model.GenerateAutoModuleClickBuryPointMsgAction());
                }
                // Activating a document that is not yet active also notifies the crosslink
                // manager. The action tracker records the module when the flag is set, whether or
                // not the document was already active.
                if (!selectedContent.IsActive)
                {
                    selectedContent.IsActive = true;
                    Singleton<CrosslinkManager>.Instance.InitializeCompleted(selectedContent.Content as IModuleBaseInfo);
                    if (addftir)
                    {
                        Singleton<ActionTrackManager>.Instance.AddAction(model.ModuleId);
                    }
                }
                else
                {
                    if (addftir)
                    {
                        Singleton<ActionTrackManager>.Instance.AddAction(model.ModuleId);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
                MessageLightDialog.ShowRePort("打开功能\"" + "" + "\"失败： " + ex.Message + " ！", ex.Message + ex.InnerStackTrace(), ModuleIdEnum.Default.ToString(), "提示", false, null);
            }
        }

        /// <summary>
        /// A null payload hides the strip. A visible payload shows it and fetches advisor data for
        /// its key, and anything else hides it.
        /// </summary>
        private void OnAdvertisingVisibleChanged(object sender, GenericRoutedEventArgs<AdvertisingArgs> e)
        {
            var args = e.Value;
            if (args == null)
            {
                this.TitleAdvertisingVisibility = Visibility.Collapsed;
                return;
            }

            if (args.IsVisible)
            {
                this.TitleAdvertisingVisibility = Visibility.Visible;
                HandlerAdvisorContent(args.Key);
                return;
            }
            this.TitleAdvertisingVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 处理投顾内容
        /// </summary>
        private void HandlerAdvisorContent(string e)
        {
            AdvertisingHandle.SetAdvisor(e, SetAdvisorContent);
        }

        /// <summary>
        /// The advisor callback may arrive off the UI thread, so the bound fields are assigned
        /// through the dispatcher.
        /// </summary>
        private void SetAdvisorContent(CircleMsgModel circleMessage)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                this.AdvisorId = circleMessage.circleId;
                this.ImageUrl = circleMessage.iconUrl;
            }));
        }

        /// <summary>
        /// Opens the shared care detail window for the advisor last loaded into AdvisorId.
        /// </summary>
        private void Border_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            var careWin = CareDetailWindowNew.GetWindow();
            careWin.SetData(this.AdvisorId);
            careWin.Show();
        }

        #endregion

        #region 时间
        /// <summary>
        /// Started on Loaded and aborted on Closing, so it posts nothing to a closed window.
        /// </summary>
        private TimerThread rit;

        /// <summary>
        /// Each tick marshals to the UI thread to show the server time and update the trading state
        /// from it.
        /// </summary>
        private void RefreshIndex()
        {
            rit = new TimerThread(300, delegate
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    timeLabel.Content = Singleton<QuoteTimeManager>.Instance.ServerTime.ToLongTimeString();
                    OpTime(Singleton<QuoteTimeManager>.Instance.ServerTime);
                }));
            }, null, null, null);
            rit.Start(false);
        }

        /// <summary>
        /// Hours 9 through 23 of server time count as trading and any other hour as closed; the
        /// state changes only on a transition, so notifications fire once per change. At 08:59 the
        /// hour is 8, so a trading state becomes closed.
        /// </summary>
        private void OpTime(DateTime serverTime)
        {
            if (serverTime.Hour >= 9 && serverTime.Hour < 24)
            {
                if (State == "休市")
                {
                    StateImg = UriOnline;
                    State = "交易中";
                }
            }
            else if (State == "交易中")
            {
                StateImg = UriOffline;
                State = "休市";
            }
        }
        #endregion

        #region 连接设置

        /// <summary>
        /// Connection changes can arrive from the socket thread, so the label and icon are updated
        /// through the dispatcher. Connecting counts as online, disconnecting and disconnected as
        /// offline, and reconnecting shows the offline icon with its own text.
        /// </summary>
        private void SokcetMonitor_StatusEvent(object sender, ConnectStatus e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var status = "交易中";
                var uri = string.Empty;
                switch (e)
                {
                    case ConnectStatus.Connecting:
                    case ConnectStatus.Connected:
                        {
                            status = "交易中";
                            uri = UriOnline;

                            break;
                        }
                    case ConnectStatus.Disconnecting:
                    case ConnectStatus.Disconnected:
                        {
                            status = "离线";
                            uri = UriOffline;
                            break;
                        }
                    case ConnectStatus.Reconnecting:
                        {
                            status = "重连中";
                            uri = UriOffline;
                            break;
                        }
                }
                // These controls are set directly rather than through State and StateImg, so the
                // bound properties keep whatever OpTime last wrote.
                stateLabel.Content = status;
                stateImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(uri, UriKind.Relative));
            }));
        }


        #endregion

        #region T+0 交易热键
        /// <summary>
        /// 热键 "Shift++"
        /// </summary>
        private void ButtonQuoteKeyboardClick(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled keeps the click from bubbling further before the quote
            // keyboard wizard opens for this window.
            e.Handled = true;
            KeyboardWizardHandlerEx.ShowQuoteKeyboardWizardWindow(this);
        }

        /// <summary>
        /// 公共快捷回车键
        /// </summary>
        private void GroupHotButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Singleton<ShortWizardManager>.Instance.GetMaxShowWizardWindow(this);
        }

        /// <summary>
        /// Callback for the short-wizard manager: the button's resource key shows the maximized
        /// style while the wizard is shown and the normal style otherwise.
        /// </summary>
        private void OpHide(bool isVis)
        {
            if (isVis)
            {
                searchButton.ResourceKey = "groupHotMax";
                return;
            }
            searchButton.ResourceKey = "GroupHot";
        }
        #endregion

        /// <summary>
        /// Wraps a caller-supplied module in a new closable document and makes it the window's
        /// current module. The content must implement IModuleBaseInfo, since the module is
        /// dereferenced right after the cast.
        /// </summary>
        public void SetContent(object content, string title, string ContentId)
        {
            LayoutContent selectedContent = new LayoutDocument();
            selectedContent.CanFloat = false;
            var module = content as IModuleBaseInfo;
            ModuleManager.SetModule(module, Uuid);
            selectedContent.Content = content;
            module.LayoutContent = selectedContent;
            selectedContent.Title = title;

            selectedContent.CanClose = true;
            selectedContent.ContentId = ContentId;
            documentPane.Children.Add(selectedContent);
            selectedContent.Closing += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.LayoutContent_Closing);
            selectedContent.Closed += delegate
            {
                if (CurrentModule != null && (CurrentModule is AIModuleBase engine))
                {
                    var key = $"{engine.ModuleId.GetBuryPointKey()}{module.ModuleId.GetBuryPointKey()}";
                    engine.SendBuryPointMsg(key, BuryPoint_EventType.ClickEntry);
                }
                // The Closing handler is removed once the document has closed, along with the
                // advertising subscription, before the module is marked offline.
                selectedContent.Closing -= new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.LayoutContent_Closing);

                if (module is IAdvertisingInfo advInfo)
                {
                    advInfo.OnAdvertisingVisibleChanged -= OnAdvertisingVisibleChanged;
                }
                module.IsOnline = false;
                GC.Collect();
            };

            if (module is IAdvertisingInfo advInfo1)
            {
                // If the module shows its own ad or disallows ads, the title strip stays hidden
                // and the window listens for the module's ad changes; removing before adding keeps
                // a single subscription. Otherwise the title strip is shown and the advisor is
                // loaded.
                if (advInfo1.AdvertisingVisible || !advInfo1.EnableShowAdvertising)
                {
                    advInfo1.OnAdvertisingVisibleChanged -= OnAdvertisingVisibleChanged;
                    advInfo1.OnAdvertisingVisibleChanged += OnAdvertisingVisibleChanged;
                    AdvertisingVisible = false;
                    TitleAdvertisingVisibility = Visibility.Collapsed;
                }
                else
                {
                    AdvertisingVisible = true;
                    TitleAdvertisingVisibility = Visibility.Visible;
                    HandlerAdvisorContent(advInfo1.AdvisorId);
                }
            }
            selectedContent.IsSelectedChanged += delegate
            {
                if (selectedContent.IsSelected)
                {
                    Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                    {
                        DataCenterContext.Quote = module.mQuote;
                        DataCenterContext.Quotes = module.mQuotes;
                        DataCenterContext.SelfGroupGuid = module.SelfGroupGuid;
                        DataCenterContext.IsAssignList = module.IsAssignList;
                        DataCenterContext.AssignListName = module.AssignListName;
                    }));
                    DataCenterContext.ModuleId = module.ModuleId;
                    module.BuryPointShowMsg();
                    if (module is IAdvertisingInfo advInfo)
                    {
                        if (this.AdvertisingVisible && !advInfo.AdvertisingVisible && advInfo.EnableShowAdvertising)
                        {
                            this.TitleAdvertisingVisibility = Visibility.Visible;
                            HandlerAdvisorContent(advInfo.AdvisorId);
                        }
                        else
                        {
                            this.TitleAdvertisingVisibility = Visibility.Collapsed;
                        }
                    }
                }

            };
            selectedContent.MouseLeftButtonDown += this.LayoutContent_MouseLeftButtonDown;
            // Unlike the selection handler, the context is published immediately and without
            // IsAssignList and AssignListName, because the new document may not raise a selection
            // change.
            DataCenterContext.Quote = module.mQuote;
            DataCenterContext.Quotes = module.mQuotes;
            DataCenterContext.SelfGroupGuid = module.SelfGroupGuid;
            DataCenterContext.ModuleId = module.ModuleId;
            this.CurrentModule = module;
        }

        /// <summary>
        /// Every document close passes through here, so the last-document check can cancel it.
        /// </summary>
        private void LayoutContent_Closing(object sender, CancelEventArgs e)
        {
            this.DocumentPaneCloseCheck(e);
        }

        public void SetSingletonID(string singletonId)
        {
        }

        /// <summary>
        /// When the pane has one document or fewer, closing it means closing the window, so the
        /// user is asked first. If the child count is null, the comparison is false and no prompt
        /// appears.
        /// </summary>
        private void DocumentPaneCloseCheck(CancelEventArgs e)
        {
            int? count = this.documentPane.Children?.Count;
            if (count <= 1)
            {
                var result = MessageLightDialog.ShowTip("将关闭产品主窗口，点击\"确定\"继续。", "提示", MessageBoxButton.YesNo, false, this);
                // Any result other than OK cancels the document close.
                if (result == MessageBoxResult.OK)
                {
                    this.Close();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void LayoutContent_MouseLeftButtonDown(object sender, EventArgs e)
        {
            var content = sender as LayoutContent;
            if (content != null)
            {
                // Posts the clicked tab's menu simple code with a leading double quote, then sends
                // a click bury point keyed by CurrentModule followed by the clicked module.
                DataCenterContext.PostBuryPointInfo(string.Concat("\"", MenuManager.GetMenu(content.ContentId)?.GetSimpleCode()));
                var module = content?.Content as IModuleBaseInfo;
                if (CurrentModule != null && (CurrentModule is AIModuleBase engine))
                {
                    var key = $"{engine.ModuleId.GetBuryPointKey()}{module.ModuleId.GetBuryPointKey()}";
                    engine.SendBuryPointMsg(key, BuryPoint_EventType.ClickEntry);
                }
            }
        }
        #region MessageTip

        /// <summary>
        /// Tips can come from crosslink messages on any thread, so the display is marshalled to the
        /// dispatcher; show types other than Dynamic and StaticWindow are ignored.
        /// </summary>
        private void HandlerMsgTip(MsgTipInfo msgTip)
        {

            var msg = msgTip.Msg;
            var showType = msgTip.ShowType;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                switch (showType)
                {
                    case ShowTypeEnum.Dynamic:
                        ShowToastMessage(msgTip.TipType, msg);
                        break;
                    case ShowTypeEnum.StaticWindow:
                        ShowMessageBoxWindow(msgTip.TipType, msg);
                        break;
                }
            }));

        }
        /// <summary>
        /// 动态
        /// </summary>
        private void ShowToastMessage(TipTypeEnum tipType, string message)
        {
            // Toasts appear in this window's tipPanel; Default and Normal share the info style.
            switch (tipType)
            {
                case TipTypeEnum.Success:
                    AIMessageTip.Success(message, this.tipPanel);
                    break;
                case TipTypeEnum.Default:
                case TipTypeEnum.Normal:
                    AIMessageTip.Info(message, this.tipPanel);
                    break;
                case TipTypeEnum.Warning:
                    AIMessageTip.Warning(message, this.tipPanel);
                    break;
                case TipTypeEnum.Error:
                    AIMessageTip.Error(message, this.tipPanel);
                    break;
            }
        }

        /// <summary>
        /// 静态
        /// </summary>
        private void ShowMessageBoxWindow(TipTypeEnum tipType, string message)
        {
            // Static tips use dialogs; Normal, Default and Warning share the plain tip dialog.
            switch (tipType)
            {
                case TipTypeEnum.Success:
                    MessageLightDialog.ShowOk(message, "提示");
                    break;
                case TipTypeEnum.Normal:
                case TipTypeEnum.Default:
                case TipTypeEnum.Warning:
                    MessageLightDialog.ShowTip(message, "提示");
                    break;
                case TipTypeEnum.Error:
                    MessageLightDialog.ShowError(message, "提示");
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 获取当前布局下文件状态信息
        /// </summary>
        /// <returns></returns>
        public string GetStateInfo()
        {
            // Appends a JSON object per document whose ContentId parses as a ModuleIdEnum name or
            // number, then removes the first character of the joined text. With one such document
            // the builder holds {"event_value":"H"}, so the result starts at the first quote; with
            // none it returns an empty string.
            var sb = new StringBuilder();
            var temp = this.documentPane.Children?.ToList();
            temp?.ForEach(x =>
            {
                ModuleIdEnum menuId;
                if (Enum.TryParse(x.ContentId, out menuId))
                {
                    var head = menuId.GetBuryPointHead();
                    sb.AppendFormat("{{\"event_value\":\"{0}\"}}", head);
                }
            });

            return sb.Length > 0 ? sb.ToString().Remove(0, 1) : string.Empty;
        }

        public string GetScreenState()
        {
            // Normal and any other state leave the initial value, so only Maximized changes the
            // result.
            var result = "minimized";
            switch (this.WindowState)
            {
                case WindowState.Minimized:
                    result = "minimized";
                    break;
                case WindowState.Maximized:
                    result = "maximized";
                    break;
                case WindowState.Normal:
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reports the window number, which is 1 unless a caller sets WindowNo.
        /// </summary>
        public string GetSubScreen()
        {
            return this.WindowNo.ToString();
        }
    }
}
