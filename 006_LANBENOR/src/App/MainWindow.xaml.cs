/*
 * Hosts the main shell window: it builds the top and system menus, opens modules as tabs in a
 * docking document pane, and routes keys, hot keys and crosslink messages to the active module or
 * to the keyboard wizard. The constructor runs InitializeComponent, Initialize, event wiring, tray
 * icon setup and the global keyboard hook in that order, then registers the window with
 * ModuleManager, CrosslinkManager and WindowControler. Closing is intercepted so the window can
 * hide to the tray unless immediate exit is configured. A repeating timer drives the clock, the
 * online state and a once-a-day job, while a message hook joins the clipboard viewer chain and
 * handles the boss key. Remote assistance is a socket-driven flow that shares RDPInfo and one view
 * model and ends in desktop viewing or desktop sharing.
 */
using LANBENOR.AvalonDock;
using LANBENOR.AvalonDock.Layout;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Handler;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.RDP;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using LANBENOR.Launcher.UserControls.Windows;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Linq;
using Forms = System.Windows.Forms;
using Newtonsoft.Json;

namespace LANBENOR.App
{
	public partial class MainWindow : AIWindow, IModuleBaseInfo, INotifyPropertyChanged, IWindowInfo
	{
		/// <summary>
		/// Top menus bound to the navigation bar; rebuilt from MenuManager in SetupLoadMenu, sorted
		/// ascending by Order.
		/// </summary>
		private ObservableCollection<MenuModel> _menu;

		/// <summary>
		/// The nine entries of the system popup menu; their Name values are the keys that
		/// lb_NotionContent_SelectionChanged compares against to pick an action, so the two lists
		/// must stay in step.
		/// </summary>
		private List<MenuModel> _systemMenu;

		/// <summary>
		/// Tray icon created in InitNotifyIcon; hidden while the boss key is active and hidden then
		/// disposed in AIWindow_Closed.
		/// </summary>
		private Forms.NotifyIcon notifyIcon;

		/// <summary>
		/// While true, a close with immediate exit enabled first asks for confirmation through
		/// CloseNotifyWindow; nothing in this class sets it to false.
		/// </summary>
		private bool _showCloseNotifyEvent = true;

		/// <summary>
		/// Lower-right popup kept so later corner messages are queued into it while it stays open;
		/// once it reports closed, the next message creates a new one.
		/// </summary>
		private LowerRightCornerWindow _subWindowController;

		/// <summary>
		/// Message center looked up in the constructor; its UpdateEntrance event feeds
		/// SetCareMsgCenterVisibility, and RefreshMsg asks it for the class list used to count
		/// unread messages.
		/// </summary>
		private IMessageCenterData _dataCenter;

		/// <summary>
		/// Interlocked flag holding 0 or 1 so roplet shows at most one logout hint dialog at a
		/// time.
		/// </summary>
		private int _IsLogoutHinting;

		/// <summary>
		/// Shared remote assistance state. get_info replaces it with a new instance, and every
		/// remote handler reads it, so those handlers depend on get_info having run first.
		/// </summary>
		private RemoteAssistanceViewModel _remoteAssistanceViewModel;

		private Guid _instanceId;

		private ModuleIdEnum _moduleId;

		private string _customName;

		private bool _IsOnline;

		private LayoutContent _layoutContent;

		private MQuote _mStock;

		private List<MQuote> _mStocks;

		private bool _withOutHotKeyHandled;

		private string _selfGroupGuid = StringResources.dd(2132799720);

		private bool _isSelfStock;

		private bool _isAssignList;

		private string _assignListName = string.Empty;

		private string _uuid = string.Empty;

		private IModuleBaseInfo _currentModule;

		private string _windowTitle;

		private int _windowNo;

		private ImageSource _titleLogo;

		private string _titleToolTip;

		private double _logoWidth;

		private double _logoHeight;

		private ImageSource _profilePhoto;

		private Visibility _msgCenterTipVisibility = Visibility.Collapsed;

		/// <summary>
		/// Image path that UpdateClock assigns to StateImg when server time falls outside hours 9
		/// to 23.
		/// </summary>
		private string _substate = StringResources.dd(2132802105);

		/// <summary>
		/// Image path that StateImg uses at startup and whenever server time is within hours 9 to
		/// 23.
		/// </summary>
		private string _onlinestate = StringResources.dd(2132801925);

		private string _AdvisorId;

		/// <summary>
		/// Window-level advertising switch; a selected module's title-bar advert is shown only
		/// while this is true.
		/// </summary>
		private bool _AdvertisingVisible;

		private string _ImageUrl;

		private Visibility _TitleAdvertisingVisibility = Visibility.Collapsed;

		private string _StateImg;

		private string _state1;

		private List<Key> _withOutKeys;

		/// <summary>
		/// Window-level hot keys, consulted after the active module's own; HotKeyInitialize adds
		/// Ctrl+Shift+A with no action, which only keeps that combination away from the keyboard
		/// wizard.
		/// </summary>
		private List<GlobalHotKeyMoel> _hotKeys;

		private Stopwatch _multiStockSw = new Stopwatch();

		/// <summary>
		/// Extra window procedure called from WpfWindowPreProc on every message; it is assigned
		/// HandleWindowMessage in AIWindow_Loaded, so messages that arrive before Loaded only get
		/// the clipboard handling.
		/// </summary>
		private WindowProc _customWindowProc;

		private WindowState _preWindowState;

		/// <summary>
		/// Next window in the clipboard viewer chain, first returned by SetClipboardViewer;
		/// WpfWindowPreProc keeps it current, and MainWindow_Closed hands it back to
		/// ChangeClipboardChain.
		/// </summary>
		private IntPtr _nextClipType;

		/// <summary>
		/// Handle of this window once it has joined the clipboard chain; it stays IntPtr.Zero for
		/// any window that is not the application's main window, which turns the chain code in
		/// WpfWindowPreProc off.
		/// </summary>
		private IntPtr _hWnd;

		/// <summary>
		/// One-shot flag: CheckFirstOpenFunctionVisible opens the first menu and refreshes message
		/// counts only on the first call, then clears it.
		/// </summary>
		private bool _isWiondowLoaded = true;

		/// <summary>
		/// Flipped by each boss-key come and leave. While true, pushed messages still raise the
		/// badge but no corner popups are shown.
		/// </summary>
		private bool _toTray = false;

		/// <summary>
		/// Local time of the previous clock tick; when the calendar date differs from today's, the
		/// overnight event fires and the daily job is re-armed.
		/// </summary>
		private DateTime? _lastQuoteTime;

		/// <summary>
		/// Set once the 9:15 daily job has run so it fires only once in that minute and that day;
		/// MonitorWork clears it after a date change.
		/// </summary>
		private bool _isHappenWork = false;

		/// <summary>
		/// Single shortcut window instance, reused while open; its Closed handler clears this so
		/// the next request builds a fresh window.
		/// </summary>
		private ShortcutInstructionWindow _shortcutInstructionWindow;

		private RemoteAssistanceWindow _remoteAssistanceWindow;

		private RemoteHelper _remoteHelper;

		/// <summary>
		/// Set when the remote socket reports DisConnecting and cleared when it reconnects; while
		/// set, ShowRemoteAssistance refuses to open and shows an error.
		/// </summary>
		private bool _remoteDisconnected;

		/// <summary>
		/// Key under which the FinishConnect push handler is registered in RemoteAssistanceInit and
		/// removed in HandleRDPQuestResponsedConnect.
		/// </summary>
		private Guid RemoteAssistanceInitChange_GUID = Guid.NewGuid();

		/// <summary>
		/// Key for the remote socket's connect-status handler registered in ShowRemoteAssistance.
		/// </summary>
		private Guid DisConnectChange_GUID = Guid.NewGuid();

		/// <summary>
		/// Key for the incoming-call push handler; ShowRemoteAssistanceWindow removes it while the
		/// dialog is open and WindowsShow adds it back afterwards.
		/// </summary>
		private Guid CallPushed_GUID = Guid.NewGuid();

		/// <summary>
		/// Key for the one-shot StartConnect push handler that a non-initiating server waits on in
		/// HandleRDPQuestResponsedConnect.
		/// </summary>
		private Guid FinishConnectChange_GUID = Guid.NewGuid();

		public event PropertyChangedEventHandler PropertyChanged;

		public ObservableCollection<MenuModel> Menus
		{
			get
			{
				return this._menu;
			}
			set
			{
				this._menu = value;
			}
		}

		public List<MenuModel> SystemMenus
		{
			get
			{
				return this._systemMenu;
			}
			set
			{
				this._systemMenu = value;
			}
		}

		public Guid InstanceId
		{
			get
			{
				return this._instanceId;
			}
			private set
			{
				this._instanceId = value;
			}
		}

		public ModuleIdEnum ModuleId
		{
			get
			{
				return this._moduleId;
			}
			private set
			{
				this._moduleId = value;
			}
		}

		public string CustomName
		{
			get
			{
				return this._customName;
			}
			private set
			{
				this._customName = value;
			}
		}

		public bool IsOnline
		{
			get
			{
				return this._IsOnline;
			}
			set
			{
				this._IsOnline = value;
			}
		}

		public LayoutContent LayoutContent
		{
			get
			{
				return this._layoutContent;
			}
			set
			{
				this._layoutContent = value;
			}
		}

		public MQuote mQuote
		{
			get
			{
				return this._mStock;
			}
			set
			{
				this._mStock = value;
			}
		}

		public List<MQuote> mQuotes
		{
			get
			{
				return this._mStocks;
			}
			set
			{
				this._mStocks = value;
			}
		}

		public bool WithOutHotKeyHandled
		{
			get
			{
				return this._withOutHotKeyHandled;
			}
			set
			{
				this._withOutHotKeyHandled = value;
			}
		}

		public string SelfGroupGuid
		{
			get
			{
				return this._selfGroupGuid;
			}
			set
			{
				this._selfGroupGuid = value;
			}
		}

		public bool IsSelfStock
		{
			get
			{
				return this._isSelfStock;
			}
			set
			{
				this._isSelfStock = value;
			}
		}

		public bool IsAssignList
		{
			get
			{
				return this._isAssignList;
			}
			set
			{
				this._isAssignList = value;
			}
		}

		public string AssignListName
		{
			get
			{
				return this._assignListName;
			}
			set
			{
				this._assignListName = value;
			}
		}

		public string Uuid
		{
			get
			{
				return this._uuid;
			}
			set
			{
				this._uuid = value;
			}
		}

		public IModuleBaseInfo CurrentModule
		{
			get
			{
				return this._currentModule;
			}
			set
			{
				this._currentModule = value;
			}
		}

		public string WindowTitle
		{
			get
			{
				return this._windowTitle;
			}
			set
			{
				this._windowTitle = value;
			}
		}

		public int WindowNo
		{
			get
			{
				return this._windowNo;
			}
			set
			{
				this._windowNo = value;
			}
		}

		public ImageSource TitleLogo
		{
			get
			{
				// Built on first read as a URI from three concatenated strings, the middle one
				// being the current app version, so each version can point to its own logo image.
				if (this._titleLogo == null)
				{
					this._titleLogo = new BitmapImage(new Uri(string.Concat(StringResources.dd(2132803544), CoreConfig.CurrentAppVersion.ToString(), StringResources.dd(2132801735)), UriKind.RelativeOrAbsolute));
				}
				return this._titleLogo;
			}
			set
			{
				this._titleLogo = value;
				this.OnPropertyChanged(StringResources.dd(2132801751));
			}
		}

		public string TitleToolTip
		{
			get
			{
				if (this._titleToolTip == null)
				{
					// Falls back to the application name when no tooltip has been assigned; an
					// assigned null brings the fallback back on the next read.
					this._titleToolTip = CoreConfig.AppName;
				}
				return this._titleToolTip;
			}
			set
			{
				this._titleToolTip = value;
				this.OnPropertyChanged(StringResources.dd(2132801767));
			}
		}

		public double LogoWidth
		{
			get
			{
				// Zero means not yet set. The default of 73 is written through the setter, so the
				// first read also raises PropertyChanged.
				if (this._logoWidth == 0.0)
				{
					_ = CoreConfig.CurrentAppVersion;
					this.LogoWidth = 73.0;
				}
				return this._logoWidth;
			}
			set
			{
				this._logoWidth = value;
				this.OnPropertyChanged(StringResources.dd(2132801780));
			}
		}

		public double LogoHeight
		{
			get
			{
				if (this._logoHeight == 0.0)
				{
					// Unlike LogoWidth, the default of 20 goes straight into the field, so no
					// change notification is raised for it.
					_ = CoreConfig.CurrentAppVersion;
					this._logoHeight = 20.0;
				}
				return this._logoHeight;
			}
			set
			{
				this._logoHeight = value;
				this.OnPropertyChanged(StringResources.dd(2132801668));
			}
		}

		public ImageSource ProfilePhoto
		{
			get
			{
				return this._profilePhoto;
			}
			set
			{
				this._profilePhoto = value;
				this.OnPropertyChanged(StringResources.dd(2132799339));
			}
		}

		public Visibility MsgCenterTipVisibility
		{
			get
			{
				return this._msgCenterTipVisibility;
			}
			set
			{
				this._msgCenterTipVisibility = value;
				this.OnPropertyChanged(StringResources.dd(2132799352));
			}
		}

		public string AdvisorId
		{
			get
			{
				return this._AdvisorId;
			}
			set
			{
				this._AdvisorId = value;
			}
		}

		public bool AdvertisingVisible
		{
			get
			{
				return this._AdvertisingVisible;
			}
			set
			{
				// Only stored; no PropertyChanged is raised, so bindings are not told of changes
				// to this value.
				if (this._AdvertisingVisible != value)
				{
					this._AdvertisingVisible = value;
				}
			}
		}

		public string ImageUrl
		{
			get
			{
				return this._ImageUrl;
			}
			set
			{
				this._ImageUrl = value;
				this.OnPropertyChanged(StringResources.dd(2132801892));
			}
		}

		public Visibility TitleAdvertisingVisibility
		{
			get
			{
				return this._TitleAdvertisingVisibility;
			}
			set
			{
				this._TitleAdvertisingVisibility = value;
				this.OnPropertyChanged(StringResources.dd(2132801909));
			}
		}

		public string StateImg
		{
			get
			{
				return this._StateImg;
			}
			set
			{
				this._StateImg = value;
				this.OnPropertyChanged(StringResources.dd(2132801812));
			}
		}

		public string State
		{
			get
			{
				return this._state1;
			}
			set
			{
				this._state1 = value;
				this.OnPropertyChanged(StringResources.dd(2132801829));
			}
		}

		public List<Key> WithOutKeys
		{
			get
			{
				return this._withOutKeys;
			}
			set
			{
				this._withOutKeys = value;
			}
		}

		public List<GlobalHotKeyMoel> CurrentHotKeys
		{
			get
			{
				return this._hotKeys;
			}
			set
			{
				this._hotKeys = value;
			}
		}

		public WindowProc CustomWindowProc
		{
			get
			{
				return this._customWindowProc;
			}
			set
			{
				this._customWindowProc = value;
			}
		}

		/// <summary>
		/// Order matters: InitializeComponent must come first because Initialize touches named
		/// parts such as passwordBorder, and Events must hook SourceInitialized and Loaded before
		/// the window is shown. Each step is wrapped in CalcTimeLogger so its duration is logged
		/// under its own label.
		/// </summary>
		public MainWindow()
		{
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				this.InitializeComponent();
			}, StringResources.dd(2132799735), false);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				this.Initialize();
			}, StringResources.dd(2132799633), false);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				this.Events();
			}, StringResources.dd(2132799552), false);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				this.InitNotifyIcon();
			}, StringResources.dd(2132799503), false);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				this.RegisterKeyboardHook();
			}, StringResources.dd(2132799522), false);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				ModuleManager.Register(this, this.Uuid);
			}, StringResources.dd(2132799443), false);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				// Announces this window to CrosslinkManager as a ready module and adds it to
				// WindowControler's window list.
				Singleton<CrosslinkManager>.Instance.InitializeCompleted(this);
				WindowControler.AddWindow<MainWindow>(this);
			}, StringResources.dd(2132799362), false);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				// The -= before each += leaves exactly one subscription, so the badge handlers
				// never run twice for one event.
				this._dataCenter = Singleton<MessageCenterCore>.Instance.GetMessageCenter(StringResources.dd(2132796560));
				this._dataCenter.UpdateEntrance -= new PushDataToMainWindow(this.SetCareMsgCenterVisibility);
				this._dataCenter.UpdateEntrance += new PushDataToMainWindow(this.SetCareMsgCenterVisibility);
				Singleton<MessageCenterCore>.Instance.DoUpdateMainWindow -= new Action(this._dataCenter_CareGroupMaxIdChange);
				Singleton<MessageCenterCore>.Instance.DoUpdateMainWindow += new Action(this._dataCenter_CareGroupMaxIdChange);
				this.PropertyChanged -= this.FollowMessageBadge;
				this.PropertyChanged += this.FollowMessageBadge;
			}, StringResources.dd(2132799393), false);
			// Registered last, after the window is fully wired, so a close message can only be
			// acted on by a constructed window.
			this.RegisterCloseMessage();
		}

		public void BuryPointShowMsg()
		{
		}

		/// <summary>
		/// Handles a crosslinked message by testing MsgContent against several types in turn: a
		/// module dictionary, a tab-cycling command string, ProductModel, ActionTrackInfo and
		/// MsgTipInfo. A null message or null content is ignored.
		/// </summary>
		public void OnCrosslinkedMsg(IMessage msg)
		{
			if (!(msg == null || msg.MsgContent == null))
			{
				// Brings the window forward unless it is already active or its Uuid is the one
				// WindowControler reports for the main window.
				if (!base.IsActive && WindowControler.GetMainWindowUuid() != this.Uuid)
				{
					base.Activate();
				}
				Dictionary<string, ModuleIdEnum> dictionary = msg.MsgContent as Dictionary<string, ModuleIdEnum>;
				Dictionary<string, ModuleIdEnum> dictionary2 = dictionary;
				if (dictionary != null && dictionary2 != null)
				{
					ModuleIdEnum openModuleId;
					if (dictionary2.TryGetValue(StringResources.dd(2132801683), out openModuleId))
					{
						// Opening is queued through BeginInvoke, so it runs on the UI thread after
						// this handler returns rather than inside it.
						base.Dispatcher.BeginInvoke(new Action(delegate()
						{
							this.OpenModule(openModuleId);
						}), new object[0]);
					}
					ModuleIdEnum styleModuleId;
					if (dictionary2.TryGetValue(StringResources.dd(2132801704), out styleModuleId))
					{
						base.Dispatcher.BeginInvoke(new Action(delegate()
						{
							this.OpenCrossModule(styleModuleId);
						}), new object[0]);
					}
				}
				// Cycles to the tab after the active one, wrapping around. Example: three tabs
				// with index 2 active gives Count - 1, so the first tab is chosen; with index 0
				// active, index 1 is chosen. Nothing changes when no tab is active.
				string a = msg.MsgContent as string;
				if (a != null && a.Equals(StringResources.dd(2132801721)))
				{
					LayoutContent layoutContent = null;
					foreach (LayoutContent layoutContent2 in this.documentPane.Children)
					{
						if (layoutContent2.IsActive)
						{
							int item = this.documentPane.Children.IndexOf(layoutContent2);
							if (item == this.documentPane.Children.Count - 1)
							{
								layoutContent = this.documentPane.Children.FirstOrDefault<LayoutContent>();
							}
							else
							{
								layoutContent = this.documentPane.Children[item + 1];
							}
							break;
						}
					}
					// Only a tab that is not already active is activated and announced to
					// CrosslinkManager; with a single tab the wrap lands on the active tab itself
					// and nothing happens.
					if (layoutContent != null && !layoutContent.IsActive)
					{
						layoutContent.IsActive = true;
						Singleton<CrosslinkManager>.Instance.InitializeCompleted((IModuleBaseInfo)layoutContent.Content);
					}
				}
				if (msg.MsgContent != null)
				{
					ProductModel productModel = msg.MsgContent as ProductModel;
					if (productModel != null)
					{
						this.OpenModuleForProductModel(productModel);
					}
				}
				if (msg.MsgContent != null)
				{
					ActionTrackInfo actionTrackInfo = msg.MsgContent as ActionTrackInfo;
					if (actionTrackInfo != null)
					{
						this.OpenModule(actionTrackInfo.ProductId);
					}
				}
				if (msg.MsgContent != null)
				{
					MsgTipInfo msgTipInfo = msg.MsgContent as MsgTipInfo;
					if (msgTipInfo != null)
					{
						this.ShowMsgTip(msgTipInfo);
					}
				}
			}
		}

		/// <summary>
		/// Raised by MessageCenterCore.DoUpdateMainWindow; clears the unread badge.
		/// </summary>
		private void _dataCenter_CareGroupMaxIdChange()
		{
			this.MsgCenterTipVisibility = Visibility.Collapsed;
		}

		/// <summary>
		/// MaxMsg pushes show the badge and, unless the boss key has hidden the window, corner
		/// popups for the pushed items; InitData triggers a background recount; all other refresh
		/// types are ignored.
		/// </summary>
		private void SetCareMsgCenterVisibility(MsgClassDetailDataEventArgs e)
		{
			if (e.RefreshType == MsgCenterRefreshType.MaxMsg)
			{
				this.MsgCenterTipVisibility = Visibility.Visible;
				if (!this._toTray)
				{
					// Item may be null, in which case a null list is passed and ShowCornerMessages
					// does nothing with it.
					this.ShowCornerMessages(e.Item?.list);
				}
			}
			else
			{
				if (e.RefreshType == MsgCenterRefreshType.InitData)
				{
					this.RefreshMsg();
				}
			}
		}

		/// <summary>
		/// Sets identity and binding state before anything reads it: DataContext is this window so
		/// the XAML binds to its own properties, and LayoutContent is an active placeholder
		/// document that satisfies IModuleBaseInfo for the window itself.
		/// </summary>
		private void Initialize()
		{
			base.Title = CoreConfig.AppName;
			this.ModuleId = ModuleIdEnum._Unknown;
			this.InstanceId = Guid.NewGuid();
			this.CustomName = StringResources.dd(2132801496);
			base.DataContext = this;
			this.LayoutContent = new LayoutDocument
			{
				IsActive = true
			};
			// Tells BuryPointHelper that Home is the next module for this window's Uuid, then
			// records it as current.
			Singleton<BuryPointHelper>.Instance.UpdateNextModuleId(this.Uuid, ModuleIdEnum.Home);
			Singleton<BuryPointHelper>.Instance.UpdateCurrnetModuleId(this.Uuid);
			// Without a face URL the bundled default image is used at once; otherwise the image
			// loads asynchronously and HandleProfilePhotoLoaded, run through this Dispatcher,
			// falls back to the default when the load yields null.
			if (DataCenterContext.AccountInfo.sFaceUrl.IsNull())
			{
				this.ProfilePhoto = new BitmapImage(new Uri(StringResources.dd(2132799259), UriKind.RelativeOrAbsolute));
			}
			else
			{
				ImageHelper.GetImageSourceAsync(DataCenterContext.AccountInfo.sFaceUrl, new Action<ImageSource>(this.HandleProfilePhotoLoaded), base.Dispatcher);
			}
			this.StateImg = this._onlinestate;
			this.State = StringResources.dd(2132801517);
			this.SetupLoadMenu();
			// The returned flag is not needed here; the call only sets passwordBorder's
			// visibility, which needs the named parts created by InitializeComponent.
			this.CheckHasPassword();
			this.HotKeyInitialize();
		}

		private void SetupLoadMenu()
		{
			List<MenuModel> topMenus = null;
			// GetTopMenus fills the list through the ref argument; OrderBy is a stable sort, so
			// menus with equal Order keep MenuManager's order.
			MenuManager.GetTopMenus(ref topMenus);
			this.Menus = new ObservableCollection<MenuModel>(topMenus.OrderBy((MenuModel o) => o.Order).ToList<MenuModel>());
			// Display order is the order of the Add calls below; each Name must match a branch in
			// lb_NotionContent_SelectionChanged or choosing it only closes the popup.
			this.SystemMenus = new List<MenuModel>();
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132799202),
				DisplayName = StringResources.dd(2132799221),
				Image = StringResources.dd(2132799110)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132799123),
				DisplayName = StringResources.dd(2132799137),
				Image = StringResources.dd(2132799154)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132799067),
				DisplayName = StringResources.dd(2132799084),
				Image = StringResources.dd(2132799099)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132798982),
				DisplayName = StringResources.dd(2132798999),
				Image = StringResources.dd(2132799012)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132798927),
				DisplayName = StringResources.dd(2132798942),
				Image = StringResources.dd(2132798959)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132798969),
				DisplayName = StringResources.dd(2132798851),
				Image = StringResources.dd(2132798868)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132798907),
				DisplayName = StringResources.dd(2132798795),
				Image = StringResources.dd(2132798812)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132798822),
				DisplayName = StringResources.dd(2132798842),
				Image = StringResources.dd(2132798735)
			});
			this.SystemMenus.Add(new MenuModel
			{
				Name = StringResources.dd(2132798749),
				DisplayName = StringResources.dd(2132798766),
				Image = StringResources.dd(2132798755)
			});
		}

		private void Events()
		{
			base.Loaded += this.AIWindow_Loaded;
			base.Closing += this.AIWindow_Closing;
			base.Closed += this.AIWindow_Closed;
			base.SourceInitialized += this.AttachOnMessageHook;
			base.SizeChanged += this.AIWindow_SizeChanged;
			base.LocationChanged += this.ShareArea_LocationChanged;
			base.StateChanged += this.AIWindow_StateChanged;
			// Connection changes of the default socket are registered under InstanceId, which
			// Initialize has already set by this point.
			SocketFactory.DefaultSocket.RegisterOnConnectChanged(this.InstanceId, new EventHandler<ConnectStatus>(this.HandleConnectChange));
			base.PreviewKeyDown += new KeyEventHandler(this.AIWindow_PreviewKeyDown);
			base.PreviewTextInput += new TextCompositionEventHandler(this.AIWindow_PreviewTextInput);
			// The keyboard wizard event is static and shared by every window, which is why
			// ShowQuotePanel checks the sending window's Tag against this window's Uuid.
			KeyboardWizardHandlerEx.QuoteKeyboardWizardSelected += new QuoteKeyboardEventHandler(this.ShowQuotePanel);
			// Floating windows get keyboard wizard handling; custom floating window creation is
			// replaced by LayoutDockManager_CreateCustomFloatingWindow and gated by
			// CanCreateFloatingWindow.
			this.dockingManager.FloatingWindowCreated += this.AttachOnWindowEvents;
			this.dockingManager.CreateCustomFloatingWindow += new CustomFloatingWindowEventHandle(this.LayoutDockManager_CreateCustomFloatingWindow);
			this.dockingManager.CanExecuteCreateCustomFloatingWindow += new Func<bool>(this.CanCreateFloatingWindow);
			// Each Messenger registration is keyed by a token string; only messages sent with the
			// same token reach these handlers.
			Messenger.Default.Register<IMessage>(this, StringResources.dd(2132798670), new Action<IMessage>(this.CenterOpen), false);
			Messenger.Default.Register<IMessage>(this, StringResources.dd(2132798678), new Action<IMessage>(this.roplet), false);
			Messenger.Default.Register<IMessage>(this, StringResources.dd(2132798713), new Action<IMessage>(this.ChangeUserInfo), false);
			// A left click on contentGrid goes to HeaderPhotoPath_MouseLeftButtonDown, which logs
			// a bury point and opens remote assistance.
			this.contentGrid.MouseLeftButtonDown += this.HeaderPhotoPath_MouseLeftButtonDown;
		}

		/// <summary>
		/// Counts every open FloatingWindow in the application, not only those created from this
		/// window. At six or more a tip is shown and creation is refused. Example: with five open
		/// the request is allowed and the new window makes six; the next request is refused.
		/// </summary>
		private bool CanCreateFloatingWindow()
		{
			WindowCollection windows = Application.Current?.Windows;
			int count = 0;
			foreach (object window in windows)
			{
				if ((Window)window is FloatingWindow)
				{
					count++;
				}
			}
			if (count >= 6)
			{
				MessageLightDialog.ShowTip(StringResources.dd(2132798593), StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a standalone FloatingWindow for a tab dragged out of the dock and hands it the
		/// content, title and id from the event.
		/// </summary>
		private void LayoutDockManager_CreateCustomFloatingWindow(object sender, CustomFloatingWindowRoutedEventArgs e)
		{
			FloatingWindow floatingWindow = new FloatingWindow();
			object contentModel = e.ContentModel;
			IModuleBaseInfo moduleBaseInfo = contentModel as IModuleBaseInfo;
			if (moduleBaseInfo != null)
			{
				// The module is re-keyed to the floating window's Uuid so later singleton lookups
				// find it in its new host.
				moduleBaseInfo.SetSingletonID(floatingWindow.Uuid);
			}
			IAdvertisingInfo advertisingInfo = moduleBaseInfo as IAdvertisingInfo;
			if (advertisingInfo != null)
			{
				// An advertising module leaving the main window hides the title-bar advert and
				// detaches this window's handler, so its later advert changes no longer reach this
				// title bar.
				this.TitleAdvertisingVisibility = Visibility.Collapsed;
				advertisingInfo.OnAdvertisingVisibleChanged = (GenericRoutedEventHandler<AdvertisingArgs>)Delegate.Remove(advertisingInfo.OnAdvertisingVisibleChanged, new GenericRoutedEventHandler<AdvertisingArgs>(this.HandleAdvertisingVisibleChanged));
			}
			floatingWindow.SetContent(contentModel, e.Title, e.Id);
			floatingWindow.WindowState = WindowState.Normal;
			floatingWindow.Show();
		}

		private void AIWindow_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Alt combinations arrive as Key.System and IME-processed keys as Key.ImeProcessed, so
			// the real key is taken from SystemKey or ImeProcessedKey before any hot key is
			// compared.
			Key key = e.Key;
			if (key == Key.System)
			{
				key = e.SystemKey;
			}
			if (key == Key.ImeProcessed)
			{
				key = e.ImeProcessedKey;
			}
			// The order is: exclusions of the active module, then its hot keys, then the window's
			// hot keys, and only if none match does the keyboard wizard see the key.
			LayoutContent selectedContent = this.documentPane.SelectedContent;
			if (selectedContent != null && selectedContent.IsActive && selectedContent.IsSelected)
			{
				IModuleBaseInfo moduleBaseInfo;
				if ((moduleBaseInfo = (selectedContent.Content as IModuleBaseInfo)) != null)
				{
					// A module that sets WithOutHotKeyHandled can list keys it handles itself;
					// pressed without modifiers, such a key returns here, untouched by hot keys
					// and by the wizard.
					if (Keyboard.Modifiers == ModifierKeys.None && moduleBaseInfo.WithOutHotKeyHandled && moduleBaseInfo != null && moduleBaseInfo.WithOutKeys.Contains(e.Key))
					{
						return;
					}
					GlobalHotKeyMoel globalHotKeyMoel = (moduleBaseInfo == null || moduleBaseInfo.CurrentHotKeys == null) ? null : moduleBaseInfo.CurrentHotKeys.FirstOrDefault((GlobalHotKeyMoel i) => i.IsKeyPress(key, Keyboard.Modifiers));
					if (globalHotKeyMoel != null && !moduleBaseInfo.WithOutHotKeyHandled)
					{
						// The matched action runs through the delegate's BeginInvoke on a
						// thread-pool thread, so it must marshal to the UI thread itself if it
						// touches controls; a null action does nothing, but the key still counts
						// as consumed.
						globalHotKeyMoel.DoSomething?.BeginInvoke(key, Keyboard.Modifiers, null, null);
						return;
					}
				}
			}
			// A matching window-level hot key only stops the wizard call; nothing marks the event
			// handled here.
			GlobalHotKeyMoel globalHotKeyMoel2 = (this.CurrentHotKeys == null) ? null : this.CurrentHotKeys.FirstOrDefault((GlobalHotKeyMoel i) => i.IsKeyPress(key, Keyboard.Modifiers));
			if (globalHotKeyMoel2 == null)
			{
				KeyboardWizardHandlerEx.PreviewKeyDownHandler(sender, e);
			}
		}

		private void AIWindow_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			// The first test skips one specific Shift text; the second passes only input typed
			// with no modifiers, so text typed with Shift never reaches the wizard.
			if (!(Keyboard.Modifiers == ModifierKeys.Shift && e.Text == StringResources.dd(2132801504)))
			{
				if (Keyboard.Modifiers == ModifierKeys.None)
				{
					KeyboardWizardHandlerEx.PreviewTextInputHandler(sender, e);
				}
			}
		}

		private void HotKeyInitialize()
		{
			// Creates the list lazily so this can be called on a window whose CurrentHotKeys was
			// never assigned.
			if (this.CurrentHotKeys == null)
			{
				this.CurrentHotKeys = new List<GlobalHotKeyMoel>();
			}
			this.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.A, ModifierKeys.Control | ModifierKeys.Shift, null));
		}

		private void AIWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// The window handle exists by Loaded, which is why boss-key registration waits until
			// here rather than the constructor.
			IntPtr hwndFromWindow = new WindowInteropHelper(this).Handle;
			RegisterHotKey.Current.RegisterBossKey(hwndFromWindow);
			BossKey.Current.BossCome += new BossKey.BossComeHandler(this.Current_BossCome);
			BossKey.Current.BossLeave += new BossKey.BossLeaveHandler(this.Current_BossLeave);
			// From now on WpfWindowPreProc also forwards every message to HandleWindowMessage.
			this.CustomWindowProc = new WindowProc(HandleWindowMessage);
			// The -= before += keeps a single subscription if Loaded is raised more than once.
			this.navigation.SelectChanged -= new Action<MenuModel>(this.MenuNavigation_SelectChanged);
			this.navigation.SelectChanged += new Action<MenuModel>(this.MenuNavigation_SelectChanged);
			this.navigation.IsExpandChanged -= new Action<bool>(this.LayoutNavigation_IsExpandChanged);
			this.navigation.IsExpandChanged += new Action<bool>(this.LayoutNavigation_IsExpandChanged);
			LoggerHelper.DefaultLogger.CalcTimeLogger(delegate
			{
				this.CheckFirstOpenFunctionVisible();
			}, StringResources.dd(2132798630), false);
			this.CheckUpdate();
			Singleton<ShortWizardManager>.Instance.RegisterNotify(this, new Action<bool>(this.MainWindow_ShowWizardWindow));
			Singleton<IndexTrialHandler>.Instance.Init();
			LazySingleton<StockNoteManager>.Instance.InitNote();
			// Waits two seconds on a background task, then queues the update tips window at
			// Background priority, only when the updater has not already shown its tips.
			Task.Run(delegate()
			{
				if (!Singleton<UpdateHandler>.Instance.Updater.HasDisplayedTips)
				{
					Thread.Sleep(2000);
					base.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(this.UpdateTip));
				}
			});
			// The global startup stopwatch is stopped here, so the logged elapsed time covers
			// startup up to the first Loaded.
			CoreContext.GlobalStopwatch.Stop();
			DataCenterContext.Overnight += this.DataCenterContext_Overnight;
			LoggerHelper.DefaultLogger.Debug(string.Format(StringResources.dd(2132798548), CoreContext.GlobalStopwatch.ElapsedMilliseconds));
		}

		/// <summary>
		/// On the first call only, opens the first top menu as a non-click with statistics, sets
		/// CurrentModule from ModuleManager and refreshes message counts; every call marks the
		/// window online. With no menus only the refresh and online flag apply.
		/// </summary>
		private void CheckFirstOpenFunctionVisible()
		{
			if (this._isWiondowLoaded)
			{
				ObservableCollection<MenuModel> menus = this.Menus;
				MenuModel menuModel = (menus == null) ? null : menus.FirstOrDefault<MenuModel>();
				if (menuModel != null)
				{
					this.OpenSubMenu(menuModel, false, true);
					IModuleBaseInfo module = ModuleManager.GetModule(menuModel, string.Empty);
					this.CurrentModule = module;
				}
				this.RefreshMsg();
				this._isWiondowLoaded = false;
			}
			this.IsOnline = true;
		}

		private void UpdateTip()
		{
			// Owned by this window so it stays above it and closes with it.
			Window window = new UpdateTipsWindow();
			window.Owner = this;
			window.Show();
		}

		/// <summary>
		/// Raised by DataCenterContext when the date rolls over (UpdateClock invokes it); reloads
		/// stock history and fetches the server configuration again.
		/// </summary>
		private void DataCenterContext_Overnight(object sender, EventArgs e)
		{
			LazySingleton<HistoryStockManager>.Instance?.Init();
			this.GetServerConf_ForConfCenter();
		}

		private void GetServerConf_ForConfCenter()
		{
			DataCenterContext.Get<IAppConfig>(null).GetServerCommonConf(new ServerCommonConfReq(), new Action<Response<ServerCommonConfRsp>>(this.HandleServerCommonConf));
		}

		private void HandleServerCommonConf(Response<ServerCommonConfRsp> response)
		{
			// Only responses with ErrorCode 0 are used; a missing entry under key 3 leaves menus
			// and permissions unchanged.
			if (response != null && response.ErrorCode == 0)
			{
				Dictionary<int, int> serverConf = response.Data.mServerConf;
				int confSwitch = 0;
				if (serverConf != null && serverConf.TryGetValue(3, out confSwitch))
				{
					// The switch is stored only when it differs from the current value. Menus
					// become visible only for the value 1: a value of 1 shows them, while 0 or 2
					// hides them.
					if (confSwitch != Singleton<PermissionManager>.Instance.GetServerConfSwitch())
					{
						Singleton<PermissionManager>.Instance.SetServerConfSwitch(confSwitch);
					}
					MenuManager.SetMenuVisible(confSwitch == 1);
					List<MenuModel> topMenus = null;
					// Top menus are read again after the visibility change and applied on the UI
					// thread at Background priority, since this callback may not run on the UI
					// thread.
					MenuManager.GetTopMenus(ref topMenus);
					base.Dispatcher.InvokeAsync(delegate()
					{
						this.UpdateTopMenus(topMenus);
					}, DispatcherPriority.Background);
				}
			}
		}

		private void RefreshMsg()
		{
			// Fetching the class list runs on a pool thread so the caller, often the UI thread, is
			// not blocked.
			Task.Run(delegate()
			{
				this._dataCenter.GetMsgClassList(new Action<List<MsgClassDataItem>>(this.HandleMsgClassList), false);
			});
		}

		private void HandleMsgClassList(List<MsgClassDataItem> msgClassDataList)
		{
			if (msgClassDataList != null)
			{
				// Sums GetUnreadCount over all classes. Example: counts of 0 and 3 give 3, so the
				// badge becomes visible; all zeros collapse it. A null list leaves the badge as it
				// is.
				int count = msgClassDataList.Sum((MsgClassDataItem i) => this.GetUnreadCount(i));
				this.MsgCenterTipVisibility = ((count > 0) ? Visibility.Visible : Visibility.Collapsed);
			}
		}

		private void MainWindow_ShowWizardWindow(bool result)
		{
			// Switches the menu icon between two resource keys depending on whether the short
			// wizard window is shown.
			if (result)
			{
				this.menuIconButton.ResourceKey = StringResources.dd(2132801165);
			}
			else
			{
				this.menuIconButton.ResourceKey = StringResources.dd(2132801198);
			}
		}

		private void ShareArea_LocationChanged(object sender, EventArgs e)
		{
			// Moves and resizes report the shared desktop area only in the Normal state; the other
			// states are handled by AIWindow_StateChanged.
			bool flag = !object.Equals(base.WindowState, WindowState.Normal);
			if (!flag)
			{
				this.SetWndShareArea();
			}
		}

		private void AIWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			bool flag = !object.Equals(base.WindowState, WindowState.Normal);
			if (!flag)
			{
				this.SetWndShareArea();
			}
		}

		private void AIWindow_StateChanged(object sender, EventArgs e)
		{
			// Minimize and maximize are logged as bury points against the current module, with a
			// different string for each state.
			if (base.WindowState == WindowState.Minimized || base.WindowState == WindowState.Maximized)
			{
				string str = (base.WindowState == WindowState.Minimized) ? StringResources.dd(2132798493) : StringResources.dd(2132798476);
				if (this.CurrentModule != null)
				{
					AIModuleBase aimoduleBase;
					if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
					{
						string content = string.Format(StringResources.dd(2132798510), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), str);
						aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
					}
				}
			}
			// Together with the move and size handlers, every state or geometry change updates the
			// shared desktop area.
			if (!object.Equals(base.WindowState, WindowState.Normal))
			{
				this.SetWndShareArea();
			}
		}

		/// <summary>
		/// Decides what a close request does. With 20 or fewer stack frames the close is cancelled
		/// and handed to CefHandlerManager.DoClose; deeper calls follow the exit rules: without
		/// immediate exit the window hides to the tray, otherwise the user may confirm, a bury
		/// point is sent and the keyboard hook is removed before closing goes ahead.
		/// </summary>
		private void AIWindow_Closing(object sender, CancelEventArgs e)
		{
			// Collects the method name of each frame on the current call stack; only the count is
			// used.
			List<string> source = new List<string>();
			StackTrace stackTrace = new StackTrace();
			for (int i = 0; i < stackTrace.FrameCount; i++)
			{
				MethodBase method = stackTrace.GetFrame(i).GetMethod();
				source.Add(method.Name);
			}
			if (source.Count<string>() <= 20)
			{
				LazySingleton<CefHandlerManager>.Instance.DoClose();
				e.Cancel = true;
			}
			else
			{
				if (!Singleton<AppConfig>.Instance.ImmediateExit)
				{
					e.Cancel = true;
					// CloseWindow with both flags false hides the window instead of closing, since
					// immediate exit is off here.
					this.CloseWindow(false, false);
				}
				else
				{
					if (this._showCloseNotifyEvent)
					{
						// Offers to save changed K-line settings before the exit confirmation; a
						// Cancel there does not stop the exit.
						this.DisplaySaveKLSettingsTip();
						CloseNotifyWindow closeNotifyWindow = new CloseNotifyWindow();
						// ShowDialog returns a nullable bool; both false and null cancel the
						// close.
						if (!closeNotifyWindow.ShowDialog().GetValueOrDefault())
						{
							e.Cancel = true;
							return;
						}
					}
					if (this.CurrentModule != null)
					{
						AIModuleBase aimoduleBase;
						if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
						{
							string content = string.Format(StringResources.dd(2132798521), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
							aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
						}
					}
					// The global keyboard hook is removed before the window goes away so no
					// callbacks reach a closed window.
					Singleton<KeyboardHook>.Instance.UnHook();
				}
			}
		}

		private void DisplaySaveKLSettingsTip()
		{
			// Asks only when KLSettingsFactory reports unsaved changes; OK stores them
			// asynchronously and SaveKLSettingsSuccess reports success.
			if (Singleton<KLSettingsFactory>.Instance.IsChanged)
			{
				MessageLightDialog messageLightDialog = new MessageLightDialog(StringResources.dd(2132798403), StringResources.dd(2132798352), MessageBoxButton.OKCancel, StringResources.dd(2132798369))
				{
					CaptionHeight = 32.0,
					CommandHeight = 32.0,
					MinHeight = 250.0,
					Width = 450.0
				};
				messageLightDialog.SetResourceReference(DialogLight.TitleTemplateProperty, StringResources.dd(2132798391));
				messageLightDialog.FontSize = 14.0;
				messageLightDialog.ShowDialog();
				if (messageLightDialog.MessageBoxResult == MessageBoxResult.OK)
				{
					Singleton<KLSettingsFactory>.Instance.StoreData(new Action(this.SaveKLSettingsSuccess), ActionStatus.User);
				}
			}
		}

		private void SaveKLSettingsSuccess()
		{
			// The store callback may arrive off the UI thread, so the tip is shown through the
			// Dispatcher.
			base.Dispatcher.BeginInvoke(new Action(delegate()
			{
				AIMessageTip.Info(StringResources.dd(2132796467), this.tipPanel, true, false);
			}), new object[0]);
		}

		private void AIWindow_Closed(object sender, EventArgs e)
		{
			// Closes every other window whose title is non-empty and differs from this window's
			// title; untitled windows and those sharing this title are left open.
			foreach (Window window in Application.Current.Windows)
			{
				if (window.Title != string.Empty && window.Title != base.Title)
				{
					window.Close();
				}
			}
			// Hiding the icon before disposing it removes it from the notification area at once.
			this.notifyIcon.Visible = false;
			this.notifyIcon.Dispose();
			Singleton<BuryPointHelper>.Instance.CloseHeart();
			Singleton<ShortWizardManager>.Instance.UnRegisterNotify(this, new Action<bool>(this.MainWindow_ShowWizardWindow));
			Singleton<DesktopShare>.Instance.ReleaseRdp();
			LazySingleton<HistoryStockManager>.Instance.SaveToLocal();
		}

		private void AttachOnWindowEvents(object sender, EventArgs e)
		{
			// Floating windows send their key presses to the keyboard wizard, like the main window
			// does.
			Window window = sender as Window;
			if (window != null)
			{
				window.PreviewKeyDown += KeyboardWizardHandlerEx.PreviewKeyDownHandler;
			}
		}

		private void MenuDetail_Click(object sender, RoutedEventArgs e)
		{
			// The menu is taken from the clicked item's DataContext; clicks on anything that is
			// not a MenuItem bound to a MenuModel are ignored.
			MenuItem menuItem = e.OriginalSource as MenuItem;
			if (menuItem != null)
			{
				MenuModel menuModel = menuItem.DataContext as MenuModel;
				if (menuModel != null)
				{
					DataCenterContext.PostBuryPointInfo(StringResources.dd(2132798295) + menuModel.BrevityCode);
					if (this.CurrentModule != null)
					{
						AIModuleBase aimoduleBase;
						if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
						{
							string content = string.Format(StringResources.dd(2132798510), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), menuModel.BrevityCode);
							aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
						}
					}
					// Opened as a non-click with statistics, the same path as the navigation bar.
					this.OpenSubMenu(menuModel, false, true);
				}
			}
		}

		private void LayoutNavigation_IsExpandChanged(bool e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					// Logs whether the navigation was expanded or collapsed, as one of two
					// strings, against the current module.
					string content = string.Format(StringResources.dd(2132798218), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), e ? StringResources.dd(2132798327) : StringResources.dd(2132798306));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
		}

		private void MenuNavigation_SelectChanged(MenuModel e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132798218), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), e.BrevityCode);
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// The selection is logged first, then the menu is opened as a non-click with
			// statistics.
			this.OpenSubMenu(e, false, true);
		}

		private void ShowQuotePanel(object sender, QuoteKeyboardEventArgs e)
		{
			// The wizard event is shared by all windows; a Window sender whose Tag does not equal
			// this Uuid belongs to another window and is ignored. Senders that are not windows
			// always pass.
			Window window = sender as Window;
			if (window != null)
			{
				object tag = window.Tag;
				if (tag == null || tag.ToString() != this.Uuid)
				{
					return;
				}
			}
			SecInfo stockInfo = e.StockInfo;
			// Codes with either of two prefixes go straight to the individual share module; other
			// codes follow the checks below.
			if (stockInfo != null && stockInfo.sDtSecCode != null && (stockInfo.sDtSecCode.StartsWith(StringResources.dd(2132798228)) || stockInfo.sDtSecCode.StartsWith(StringResources.dd(2132798247))))
			{
				Singleton<CrosslinkManager>.Instance.Send(this.CurrentModule, ModuleIdEnum.IndividualShare, e.StockInfo.sDtSecCode, true, null);
				return;
			}
			// A result whose self-stock button is not visible is passed back to the function hot
			// key handler instead of opening a quote.
			if (stockInfo != null && stockInfo.SelfStockButtonVisibility != Visibility.Visible)
			{
				FunctionHotKeyHandler.SendKeyboardWizardMsg(stockInfo.sDtSecCode);
				return;
			}
			// The first active tab decides the target: ContentId holds the menu Id as a string
			// (set in FloatOpenModule), so the tab opened for menu Id 80300 receives an edit
			// request for the multi-stock view.
			LayoutContent layoutContent = this.documentPane.Children.FirstOrDefault((LayoutContent i) => i.IsActive);
			if (layoutContent != null && layoutContent.IsActive && layoutContent.IsSelected)
			{
				if (layoutContent.ContentId.Equals(80300.ToString()))
				{
					MMultiStock mmsg = new MMultiStock
					{
						Name = string.Empty,
						Quote = new MQuote
						{
							SecCode = e.StockInfo?.sDtSecCode,
							StockName = e.StockInfo?.sCHNShortName,
							Snapshot = QuoteCore.GetQuote(e.StockInfo?.sDtSecCode, QuoteLevel.L1, false)
						},
						ListQuote = null,
						MultiStockType = EMultiStockType.EditStock
					};
					Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MultiStock, mmsg, true, null, null);
					return;
				}
				// For the tab opened for menu Id 2, stock types C and H go to the individual share
				// module as an index selection; any other known quote goes to the Stocks module.
				// An unknown code (null quote) does nothing.
				if (layoutContent.ContentId.Equals(2.ToString()))
				{
					SecQuote quote = QuoteCore.GetQuote(e.StockInfo?.sDtSecCode, QuoteLevel.L1, false);
					if (quote != null)
					{
						if (quote.StockType == E_SEC_TYPE.C || quote.StockType == E_SEC_TYPE.H)
						{
							Singleton<CrosslinkManager>.Instance.Send(this, ModuleIdEnum.IndividualShare, new MMsgContent(new MQuote
							{
								SecCode = e.StockInfo?.sDtSecCode,
								StockName = e.StockInfo?.sCHNShortName,
								Snapshot = quote
							}, SenderType.IndexStockSelected, null, null), true, null);
							return;
						}
						MQuote mquote = new MQuote
						{
							SecCode = e.StockInfo?.sDtSecCode,
							StockName = e.StockInfo?.sCHNShortName,
							Snapshot = QuoteCore.GetQuote(e.StockInfo?.sDtSecCode, QuoteLevel.L1, false)
						};
						Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Stocks, new MMsgContent(mquote, SenderType.Default, null, null), true, null, null);
					}
				}
			}
			else
			{
				// With no active selected tab the quote goes to the individual share module;
				// unlike the branches above, this path reads StockInfo without null checks.
				Singleton<CrosslinkManager>.Instance.Send(this.CurrentModule, ModuleIdEnum.IndividualShare, new MMsgContent(new MQuote
				{
					SecCode = e.StockInfo.sDtSecCode,
					StockName = e.StockInfo.sCHNShortName,
					Snapshot = QuoteCore.GetQuote(e.StockInfo.sDtSecCode, QuoteLevel.L1, false)
				}, SenderType.IndexStockSelected, null, null), true, null);
			}
		}

		private void QuotationHotList_OnMouseClick(object sender, QuoteEventArgs e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132798265), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), e.QuoteSnapshot?.StockCode);
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// After the bury point, the clicked snapshot is sent to the individual share module.
			Singleton<CrosslinkManager>.Instance.Send(this, ModuleIdEnum.IndividualShare, new MMsgContent(e.QuoteSnapshot, SenderType.Default, null, null), true, null);
		}

		private void QuotationHotList_OnQuoteMarketIndexFreezeChanged(object sender, QuoteEventArgs e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					// Logs freezing or unfreezing of the market index list, as one of two strings.
					string content = string.Format(StringResources.dd(2132798265), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), e.IsFreeze ? StringResources.dd(2132798165) : StringResources.dd(2132798145));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
		}

		/// <summary>
		/// Shows a trend popup for the hovered index. The L1 quote is looked up by code; an unknown
		/// code shows nothing. The popup is anchored to chartGrid and fed a HistoryTrendModel built
		/// from the quote.
		/// </summary>
		private void QuotationHotList_OnQuoteMarketIndexMouseEnter(object sender, QuoteEventArgs e)
		{
			MQuote quoteSnapshot = e.QuoteSnapshot;
			if (quoteSnapshot != null)
			{
				SecQuote quote = QuoteCore.GetQuote(quoteSnapshot.SecCode, QuoteLevel.L1, false);
				if (quote != null)
				{
					if (this.CurrentModule != null)
					{
						AIModuleBase aimoduleBase;
						if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
						{
							string content = string.Format(StringResources.dd(2132798187), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), quote.StockCode);
							aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
						}
					}
					HistoryTrendModel historyTrendModel = new HistoryTrendModel
					{
						Date = DateTimeUtil.GetDateTime(quote.iTime).ToString(StringResources.dd(2132801528)),
						SecCode = quote.SecCode,
						StockName = quote.sSecName,
						MarketType = quote.MarketNo,
						Value = quote.fNow.ToString(StringResources.dd(2132801417)),
						PreClose = (double)quote.fClose,
						StockType = quote.StockType
					};
					this.popupTrend.HistoryTrendData = historyTrendModel;
					this.trendPopup.PlacementTarget = this.chartGrid;
					this.trendPopup.IsOpen = true;
				}
			}
		}

		private void TrendPopup_MouseLeave(object sender, MouseEventArgs e)
		{
			this.trendPopup.IsOpen = false;
		}

		private void MarketIndexBar_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.trendPopup.IsOpen)
			{
				// While open, the popup follows the mouse horizontally, 10 units left of the
				// pointer over marketIndexBar.
				Point position = Mouse.GetPosition(this.marketIndexBar);
				this.trendPopup.HorizontalOffset = position.X - 10.0;
			}
		}

		private void AIWindow_PreviewMouseMove(object sender, MouseEventArgs e)
		{
			// The popup stays open while the mouse is inside marketIndexBar; outside it, the popup
			// closes unless the mouse is within the trend border, measured by the popup's Width
			// and Height.
			Point position = e.GetPosition(this.marketIndexBar);
			bool flag = true;
			if (position.X < 0.0 || position.Y < 0.0 || position.X > this.marketIndexBar.ActualWidth || position.Y > this.marketIndexBar.ActualHeight)
			{
				flag = false;
			}
			if (!flag)
			{
				Point position2 = e.GetPosition(this.trendBorder);
				if (position2.X < 0.0 || position2.Y < 0.0 || position2.X > this.trendPopup.Width || position2.Y > this.trendPopup.Height)
				{
					this.trendPopup.IsOpen = false;
				}
			}
		}

		private void AIWindow_MouseLeave(object sender, MouseEventArgs e)
		{
			// Leaving the window closes the popup unless the pointer is within the trend border
			// area.
			Point position = e.GetPosition(this.trendBorder);
			if (position.X < 0.0 || position.Y < 0.0 || position.X > this.trendPopup.Width || position.Y > this.trendPopup.Height)
			{
				this.trendPopup.IsOpen = false;
			}
		}

		private void PopupTrend_LogoutEventHandler(object sender, EventArgs e)
		{
			this.popupTrend.LogoutEvent();
		}

		private void PopupTrend_RegistEventHandler(object sender, EventArgs e)
		{
			this.popupTrend.RegistEvent();
		}

		private void Popup_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132798093), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// Marked handled so parent elements do not also act on this mouse-up, then the
			// keyboard wizard opens in OPEN mode.
			e.Handled = true;
			KeyboardWizardHandlerEx.ShowQuoteKeyboardWizardWindow(this, KeyboardWizardType.OPEN, null, null, null);
		}

		private void PART_NotionBoard_Click(object sender, RoutedEventArgs e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132798098), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			ImageButton imageButton = sender as ImageButton;
			// The placement target is set on the first click only; later clicks reuse it.
			if (this.menuPopup.PlacementTarget == null)
			{
				this.menuPopup.PlacementTarget = imageButton;
				this.menuPopup.Placement = PlacementMode.Bottom;
			}
			// Clearing the selection lets the same entry be chosen again; it may raise
			// SelectionChanged, which closes the popup, so the popup is closed and reopened
			// afterwards to show it in every case.
			this.menuList.SelectedIndex = -1;
			this.menuPopup.IsOpen = false;
			this.menuPopup.IsOpen = true;
		}

		private void LayoutNotion_MouseDown(object sender, MouseButtonEventArgs e)
		{
			this.CloseWindow(true, false);
		}

		private void lb_NotionContent_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count > 0)
			{
				// Each system menu Name maps to one action; unknown Names fall through and only
				// close the popup.
				MenuModel menu = e.AddedItems[0] as MenuModel;
				if (menu == null)
				{
					return;
				}
				string name = menu.Name;
				if (name == StringResources.dd(2132799202))
				{
					this.CheckForUpdate();
				}
				else if (name == StringResources.dd(2132799123))
				{
					this.Logout();
				}
				else if (name == StringResources.dd(2132799067))
				{
					this.ShowShortcutInstruction();
				}
				else if (name == StringResources.dd(2132798982))
				{
					this.ShowUserProtocol();
				}
				else if (name == StringResources.dd(2132798927))
				{
					this.ShowLogoutSetting();
				}
				else if (name == StringResources.dd(2132798969))
				{
					this.ShowPersonalCenter();
				}
				else if (name == StringResources.dd(2132798822))
				{
					this.ShowAbout();
				}
				else if (name == StringResources.dd(2132798749))
				{
					this.ShowFeedBack();
				}
				else if (name == StringResources.dd(2132798907))
				{
					this.ShowOrderList();
				}
			}
			// Also reached when the selection is cleared, which is why PART_NotionBoard_Click
			// reopens the popup after clearing it.
			this.menuPopup.IsOpen = false;
		}

		private void ShowFeedBack()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132798132), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// Modal and owned by this window.
			Window feedbackWindow = new FeedbackWindow();
			feedbackWindow.Owner = this;
			feedbackWindow.ShowDialog();
		}

		private void ShowOrderList()
		{
			// Opens the order list as a product page: the server's default order link is the
			// product id and it is sent through CrosslinkManager with no target module.
			ProductModel productModel = new ProductModel
			{
				ProductId = Singleton<ServerConfigHandler>.Instance.DefaultHttpOrderListLink,
				ProductName = StringResources.dd(2132798795)
			};
			Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum._Unknown, productModel, true, null, null);
		}

		/// <summary>
		/// Builds a state string from every document tab through AppendStateInfo and removes the
		/// first character of the result; with no tabs or an empty builder it returns string.Empty.
		/// </summary>
		public string GetStateInfo()
		{
			StringBuilder res = new StringBuilder();
			ObservableCollection<LayoutContent> children = this.documentPane.Children;
			List<LayoutContent> value;
			if (children == null)
			{
				value = null;
			}
			else
			{
				value = children.ToList<LayoutContent>();
			}
			if (value != null)
			{
				value.ForEach(delegate(LayoutContent i)
				{
					this.AppendStateInfo(res, i);
				});
			}
			return (res.Length > 0) ? res.ToString().Remove(0, 1) : string.Empty;
		}

		public string GetScreenState()
		{
			// Normal and Minimized give the same string; only Maximized gives the other.
			string result = StringResources.dd(2132801149);
			WindowState windowState = base.WindowState;
			if (windowState != WindowState.Minimized)
			{
				if (windowState == WindowState.Maximized)
				{
					result = StringResources.dd(2132801137);
				}
			}
			else
			{
				result = StringResources.dd(2132801149);
			}
			return result;
		}

		public string GetSubScreen()
		{
			return StringResources.dd(2132798038);
		}

		/// <summary>
		/// Shows a product detail tab keyed by ProductId: an existing tab with that ContentId is
		/// reused, otherwise a new non-floating tab is built from the ProductDetail menu. Failures
		/// are logged and reported in a dialog instead of being thrown.
		/// </summary>
		private void OpenModuleForProductModel(ProductModel productModel)
		{
			try
			{
				MenuModel menu = MenuManager.GetMenu(ModuleIdEnum.ProductDetail);
				LayoutContent layoutContent = null;
				foreach (LayoutContent layoutContent2 in this.documentPane.Children)
				{
					if (layoutContent2.ContentId == productModel.ProductId)
					{
						layoutContent = layoutContent2;
						break;
					}
				}
				if (layoutContent == null)
				{
					layoutContent = new LayoutDocument
					{
						CanFloat = false
					};
					IModuleBaseInfo moduleBaseInfo = ModuleManager.CreateModule(menu);
					if (moduleBaseInfo == null)
					{
						// A null module is turned into an exception so the catch below logs and
						// reports it.
						throw new NullReferenceException();
					}
					layoutContent.Content = moduleBaseInfo;
					moduleBaseInfo.LayoutContent = layoutContent;
					layoutContent.Title = productModel.ProductName;
					layoutContent.CanClose = menu.CanClose;
					layoutContent.ContentId = productModel.ProductId;
					this.documentPane.Children.Add(layoutContent);
					layoutContent.Closed += delegate(object sender, EventArgs e)
					{
						this.HandleLayoutContentClosedEvent(sender as LayoutDocument);
					};
					// On selection, the module's quote context is copied into DataCenterContext at
					// Render priority, and CrosslinkManager is told about the selected module.
					layoutContent.IsSelectedChanged += delegate(object sender, EventArgs e)
					{
						LayoutContent lc;
						if ((lc = (sender as LayoutContent)) != null && lc.IsSelected)
						{
							base.Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(delegate()
							{
								DataCenterContext.Quote = moduleBaseInfo.mQuote;
								DataCenterContext.Quotes = moduleBaseInfo.mQuotes;
								DataCenterContext.SelfGroupGuid = moduleBaseInfo.SelfGroupGuid;
								DataCenterContext.IsAssignList = moduleBaseInfo.IsAssignList;
								DataCenterContext.AssignListName = moduleBaseInfo.AssignListName;
							}));
							Singleton<CrosslinkManager>.Instance.InitializeCompleted((IModuleBaseInfo)lc.Content);
						}
					};
				}
				// InitializeCompleted runs only when the tab is newly activated; the action is
				// tracked with the product id either way.
				if (!layoutContent.IsActive)
				{
					layoutContent.IsActive = true;
					Singleton<CrosslinkManager>.Instance.InitializeCompleted((IModuleBaseInfo)layoutContent.Content);
					Singleton<ActionTrackManager>.Instance.AddAction(ModuleIdEnum.ProductDetail, productModel.ProductId);
				}
				else
				{
					Singleton<ActionTrackManager>.Instance.AddAction(ModuleIdEnum.ProductDetail, productModel.ProductId);
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.Logger.Error(ex);
				MessageLightDialog.ShowRePort(StringResources.dd(2132801606) + ex.Message + StringResources.dd(2132801483), ex.Message + ex.InnerStackTrace(), ModuleIdEnum._Unknown.ToString(), StringResources.dd(2132801475), false, null);
			}
		}

		/// <summary>
		/// Only activates an already open tab whose ContentId equals productId; it never creates
		/// one, and the menu lookup's result is discarded.
		/// </summary>
		private void OpenModule(string productId)
		{
			try
			{
				MenuManager.GetMenu(ModuleIdEnum.ProductDetail);
				LayoutContent layoutDocument = null;
				foreach (LayoutContent layoutContent in this.documentPane.Children)
				{
					if (layoutContent.ContentId == productId)
					{
						layoutDocument = layoutContent;
						break;
					}
				}
				if (layoutDocument != null && !layoutDocument.IsActive)
				{
					layoutDocument.IsActive = true;
					Singleton<CrosslinkManager>.Instance.InitializeCompleted((IModuleBaseInfo)layoutDocument.Content);
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.Logger.Error(ex);
				MessageLightDialog.ShowRePort(StringResources.dd(2132801606) + ex.Message + StringResources.dd(2132801483), ex.Message + ex.InnerStackTrace(), ModuleIdEnum._Unknown.ToString(), StringResources.dd(2132801475), false, null);
			}
		}

		/// <summary>
		/// A tray request or an explicit click always closes; otherwise immediate exit closes and
		/// anything else hides the window and removes it from the taskbar. Close re-enters
		/// AIWindow_Closing unless that handler has been detached.
		/// </summary>
		private void CloseWindow(bool isSwichToTray, bool isClick)
		{
			if (isClick || isSwichToTray)
			{
				base.Close();
			}
			else
			{
				if (Singleton<AppConfig>.Instance.ImmediateExit)
				{
					base.Close();
				}
				else
				{
					base.ShowInTaskbar = false;
					base.Hide();
				}
			}
		}

		private void InitNotifyIcon()
		{
			// The balloon text and tooltip use the window title, and the icon is taken from the
			// running executable.
			this.notifyIcon = new Forms.NotifyIcon
			{
				BalloonTipText = base.Title
			};
			this.notifyIcon.ShowBalloonTip(2000);
			this.notifyIcon.Text = base.Title;
			this.notifyIcon.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Forms.Application.ExecutablePath);
			this.notifyIcon.Visible = true;
			// The tray context menu has a single entry, which exits through MenuTray_Click.
			Forms.MenuItem menuItem = new Forms.MenuItem(StringResources.dd(2132798062));
			menuItem.Click += new EventHandler(this.MenuTray_Click);
			Forms.MenuItem[] menuItems = new Forms.MenuItem[]
			{
				menuItem
			};
			this.notifyIcon.ContextMenu = new Forms.ContextMenu(menuItems);
			this.notifyIcon.MouseClick += new Forms.MouseEventHandler(this.NotifyIcon_MouseClick);
		}

		private void MenuTray_Click(object sender, EventArgs e)
		{
			// Detaching the Closing handler first lets this close go through without being
			// cancelled or turned into a hide.
			base.Closing -= this.AIWindow_Closing;
			this.CloseWindow(false, true);
		}

		private void NotifyIcon_MouseClick(object sender, Forms.MouseEventArgs e)
		{
			// A left click restores the window maximized and back in the taskbar, undoing the hide
			// done by CloseWindow.
			if (e.Button == Forms.MouseButtons.Left)
			{
				SystemCommands.MaximizeWindow(this);
				base.ShowInTaskbar = true;
				base.Show();
				base.Activate();
			}
		}

		private void RegisterKeyboardHook()
		{
			// The handler is attached before the hook is installed, so key events from the hook
			// have a receiver from the start.
			Singleton<KeyboardHook>.Instance.OnKeyDownEvent += new KeyboardHook.KeyboardEventHandler(this.Current_OnKeyDownEvent);
			Singleton<KeyboardHook>.Instance.SetHook();
		}

		private void Current_OnKeyDownEvent(object sender, KeyArgs e)
		{
			Key key = e.Key;
			ModifierKeys modifierKeys = e.ModifierKeys;
			// Global hook events count only while this window is visible, active and not
			// minimized.
			if (!(!base.IsVisible || !base.IsActive || base.WindowState == WindowState.Minimized))
			{
				// Alt+Q opens the stock notes panel. For Home and individual share tabs the group
				// comes from the first SecStockListGrid found; for the market center it comes from
				// the selected tab's Tag, with string.Empty when that Tag is null. The flag tells
				// the panel whether a group was set up.
				if (key == Key.Q && modifierKeys == ModifierKeys.Alt)
				{
					bool flag3 = false;
					LayoutContent layoutContent = this.documentPane.SelectedContent;
					if (layoutContent != null && layoutContent.IsActive && layoutContent.IsSelected)
					{
						IModuleBaseInfo moduleBaseInfo = layoutContent.Content as IModuleBaseInfo;
						if (moduleBaseInfo != null)
						{
							if (moduleBaseInfo.ModuleId == ModuleIdEnum.Home || moduleBaseInfo.ModuleId == ModuleIdEnum.IndividualShare)
							{
								SecStockListGrid secStockListGrid = VisualTreeOper.FindFirstVisualChild<SecStockListGrid>(layoutContent.Content as DependencyObject, null);
								if (secStockListGrid != null)
								{
									LazySingleton<StockNoteManager>.Instance.GroupGuid = secStockListGrid.GetGroupGuid();
								}
								flag3 = true;
							}
							if (moduleBaseInfo.ModuleId == ModuleIdEnum.MarketCenter)
							{
								AiTabControl aiTabControl = VisualTreeOper.FindFirstVisualChild<AiTabControl>(layoutContent.Content as DependencyObject, null);
								if (aiTabControl != null)
								{
									AiTabItem aiTabItem = aiTabControl.SelectedItem as AiTabItem;
									if (aiTabItem != null)
									{
										LazySingleton<StockNoteManager>.Instance.GroupGuid = ((aiTabItem.Tag == null) ? string.Empty : aiTabItem.Tag.ToString());
									}
								}
								flag3 = true;
							}
						}
					}
					StockNotesPanel.ShowWindow(this, flag3, null);
				}
			}
		}

		private void Current_BossLeave(object sender, BossKeyLeaveArgs e)
		{
			this.BossLeave();
		}

		private void Current_BossCome(object sender, BossKeyComeArgs e)
		{
			this.BossComing();
		}

		public void BossComing()
		{
			// Toggled rather than set, so every come must be paired with a leave to return to the
			// normal state.
			this._toTray = !this._toTray;
			// With no tray icon yet, neither the icon nor the windows are changed; only the flag
			// flips.
			if (this.notifyIcon != null)
			{
				this.notifyIcon.Visible = false;
				this.SetWindowsVisible(false);
			}
		}

		public void BossLeave()
		{
			this._toTray = !this._toTray;
			if (this.notifyIcon != null)
			{
				this.notifyIcon.Visible = true;
				this.SetWindowsVisible(true);
			}
		}

		/// <summary>
		/// Closes keyboard wizard windows and message dialogs; windows implementing IWindowInfo are
		/// maximized and shown, or minimized and hidden; other modal windows only change opacity
		/// and taskbar presence. The embedded browser windows are told too, and the window is
		/// activated when shown again.
		/// </summary>
		public void SetWindowsVisible(bool isVisible)
		{
			foreach (Window window in Application.Current?.Windows)
			{
				KeyboardWizardWindow keyboardWizardWindow;
				if ((keyboardWizardWindow = (window as KeyboardWizardWindow)) != null)
				{
					keyboardWizardWindow.Close();
				}
				else
				{
					MessageLightDialog messageLightDialog;
					if ((messageLightDialog = (window as MessageLightDialog)) != null)
					{
						messageLightDialog.Close();
					}
					else
					{
						if (window is IWindowInfo)
						{
							if (isVisible)
							{
								window.WindowState = WindowState.Maximized;
							}
							else
							{
								window.WindowState = WindowState.Minimized;
							}
							window.ShowInTaskbar = isVisible;
							window.Visibility = (isVisible ? Visibility.Visible : Visibility.Hidden);
						}
						else
						{
							if (WindowControler.IsModal(window))
							{
								window.Opacity = (isVisible ? 1.0 : 0.0);
								window.ShowInTaskbar = isVisible;
							}
						}
					}
				}
			}
			if (!isVisible)
			{
				Singleton<CefWindowManager>.Instance.BossComing();
			}
			else
			{
				Singleton<CefWindowManager>.Instance.BossLeave();
			}
			if (isVisible)
			{
				base.Activate();
			}
		}

		public IntPtr WpfWindowPreProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// Clipboard chain handling applies only to the window that joined the chain in
			// AttachOnMessageHook.
			bool isClipViewer = this._hWnd != IntPtr.Zero && hwnd == this._hWnd;
			if (isClipViewer)
			{
				// Message 776 is forwarded to the next viewer in the chain, if there is one.
				if (msg == 776 && this._nextClipType != IntPtr.Zero)
				{
					SendMessage(this._nextClipType, msg, wParam, lParam);
				}
				else if (msg == 781)
				{
					// For message 781, when wParam is the stored next viewer it is replaced by
					// lParam; any other value is passed on down the chain.
					if (wParam == this._nextClipType)
					{
						this._nextClipType = lParam;
					}
					else if (this._nextClipType != IntPtr.Zero)
					{
						SendMessage(this._nextClipType, msg, wParam, lParam);
					}
				}
			}
			// The extra procedure may set handled through the ref argument; this hook itself
			// always returns IntPtr.Zero.
			WindowProc customWindowProc = this.CustomWindowProc;
			if (customWindowProc != null)
			{
				customWindowProc(hwnd, msg, wParam, lParam, ref handled);
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// Runs on SourceInitialized, when the window handle first exists. Every window instance
		/// gets the message hook, but only the application's main window joins the clipboard chain
		/// and schedules leaving it on close.
		/// </summary>
		private void AttachOnMessageHook(object sender, EventArgs e)
		{
			IntPtr hwndFromWindow = new WindowInteropHelper(this).Handle;
			HwndSource hwndSource = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
			hwndSource.AddHook(new HwndSourceHook(this.WpfWindowPreProc));
			if (this == Application.Current.MainWindow)
			{
				this._nextClipType = Win32Api.SetClipboardViewer(hwndFromWindow);
				this._hWnd = hwndFromWindow;
				base.Closed += this.MainWindow_Closed;
			}
			base.InvalidateVisual();
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		private void MainWindow_Closed(object sender, EventArgs e)
		{
			try
			{
				// Errors while leaving the chain are ignored, since the window is closing anyway.
				Win32Api.ChangeClipboardChain(this._hWnd, this._nextClipType);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Static so it can be stored in CustomWindowProc without capturing the instance. Message
		/// 74 is only marked handled. Message 786 whose wParam equals the registered boss id raises
		/// the boss key event with the main window's current ShowInTaskbar value.
		/// </summary>
		public static IntPtr HandleWindowMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			switch (msg)
			{
			case 74:
				handled = true;
				break;
			case 786:
			{
				if (wParam.ToInt32() == BossKey.Current.RegisterBossId)
				{
					BossKey.Current.RaiseBossKeyEvent(Application.Current.MainWindow.ShowInTaskbar);
				}
				break;
			}
			}
			return IntPtr.Zero;
		}

		private void OpenSubMenu(MenuModel mo, bool isClick, bool sendStatics)
		{
			string empty = string.Empty;
			AuthorityEnum authorityEnum = default(AuthorityEnum);
			// When the menu's AuthorityId parses to an AuthorityEnum whose id is present and not
			// allowed for this account, the product page for that authority opens instead of the
			// menu.
			if (mo.AuthorityId != null && Enum.TryParse<AuthorityEnum>(mo.AuthorityId, out authorityEnum))
			{
				empty = ProductCodeHandler.GetAuthority(authorityEnum)?.Id;
				if (!empty.IsNull() && !DataCenterContext.IsAllowed(empty))
				{
					ProductModel product = new ProductModel
					{
						ProductId = empty,
						ProductName = (ProductCodeHandler.GetAuthority(authorityEnum).ProductName.IsNull() ? mo.DisplayName : ProductCodeHandler.GetAuthority(authorityEnum).DisplayName)
					};
					this.OpenModuleForProductModel(product);
					return;
				}
			}
			// Single-type menus float the module on a click and are otherwise sent to the module
			// whose id is the menu's ParentID; pop menus open a window or tool; float menus run a
			// function; unknown types open as a tab.
			switch (mo.MenuOpenType)
			{
			case MenuOpenEnum.SingleMenuOpenType:
				if (isClick)
				{
					this.FloatOpenModule(mo, sendStatics);
				}
				else
				{
					Singleton<CrosslinkManager>.Instance.Send((ModuleIdEnum)mo.ParentID, mo, true, null, null);
				}
				break;
			case MenuOpenEnum.PopMenuOpenType:
				this.OpenMenu(mo);
				break;
			case MenuOpenEnum.FloatMenuOpenType:
				this.OpenFunctionInvoke(mo, sendStatics);
				break;
			default:
				this.FloatOpenModule(mo, sendStatics);
				break;
			}
		}

		/// <summary>
		/// The second argument is passed on as the statistics flag of FloatOpenModule. Module ids
		/// without a case here do nothing.
		/// </summary>
		private void OpenFunctionInvoke(MenuModel mo, bool isClick)
		{
			switch (mo.ModuleId)
			{
			case ModuleIdEnum.FirstBreaked:
			{
				MMsgContent mMsgContent = new MMsgContent(null, SenderType.Default, null, null);
				mMsgContent.ModuleId = ModuleIdEnum.FirstBreaked;
				Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, mMsgContent, false, null, null);
				break;
			}
			case ModuleIdEnum.MultiStock:
				// With a page count of 0 the four-stock layout opens through HotKeyManager;
				// otherwise the multi-stock tab opens and the count is reset to 0.
				if (HotKeyManager._pageCount == 0)
				{
					HotKeyManager.OpenMultiStock_4();
					return;
				}
				this.FloatOpenModule(mo, isClick);
				HotKeyManager._pageCount = 0;
				break;
			case ModuleIdEnum.ShortWizard:
				Singleton<ShortWizardManager>.Instance.GetMaxShowWizardWindow(this);
				break;
			}
		}

		/// <summary>
		/// Opens a menu by module id as a click, passing isClick on as the statistics flag; unknown
		/// ids do nothing.
		/// </summary>
		private void FunctionInvoke(ModuleIdEnum menuId, bool isClick)
		{
			MenuModel menu = MenuManager.GetMenu(menuId);
			if (menu != null)
			{
				this.OpenSubMenu(menu, true, isClick);
			}
		}

		private void OpenMenu(MenuModel mo)
		{
			switch (mo.ModuleId)
			{
			case ModuleIdEnum.Tool_Formula:
				FormulaEditorHandle.Show(null);
				break;
			case ModuleIdEnum.Trade_StockTrade:
			{
				List<TradingLoginModel> list = new List<TradingLoginModel>();
				// Saved trading logins are stored as JSON values; a read or parse error is logged
				// and the logins read before it are kept.
				try
				{
					foreach (KeyValuePair<string, string> keyValuePair in UserConfigHelper.GetDictionary(StringResources.dd(2132798051), StringResources.dd(2132797967)))
					{
						TradingLoginModel item = JsonConvert.DeserializeObject<TradingLoginModel>(keyValuePair.Value);
						list.Add(item);
					}
				}
				catch (Exception exception)
				{
					LoggerHelper.Logger.Warn(StringResources.dd(2132797994), exception);
				}
				// The first login marked as default and last connected starts its executable;
				// without one the trading home window opens.
				TradingLoginModel tradingLoginModel = list.FirstOrDefault((TradingLoginModel i) => i.defTrade && i.connectSuccess);
				if (tradingLoginModel != null)
				{
					TradingHomeViewModel.StartApp(tradingLoginModel.exePath);
				}
				else
				{
					TradingHome.GetTradingHomeWindow();
				}
				break;
			}
			case ModuleIdEnum.Trade:
				TradingHome.GetTradingHomeWindow();
				break;
			case ModuleIdEnum.QuoteOrderCase:
				this.ShowSystemMsgPage();
				break;
			case ModuleIdEnum.OptionalOrderTool:
				// Both calls fetch the window through GetWindow; a null result does nothing.
				QuantHelperWindow.GetWindow()?.Show();
				QuantHelperWindow.GetWindow()?.Activate();
				break;
			case ModuleIdEnum.StockAlert:
			{
				// The alert window is owned by this window, which is activated again when the
				// alert window closes.
				Window myAlertWindow = MyAlertWindow.GetMyAlertWindow();
				myAlertWindow.Owner = this;
				WindowExtend.SetOwnerActivateOnClosed(myAlertWindow);
				myAlertWindow.Show();
				break;
			}
			case ModuleIdEnum.StockNotes:
				StockNotesPanel.ShowWindow(this, false, null);
				break;
			case ModuleIdEnum.FileDirectory:
				this.ShowRemoteAssistance();
				break;
			}
		}

		/// <summary>
		/// Shows the module for a menu as a tab. It first looks for a tab whose ContentId equals
		/// the menu Id, then for a floating document whose module id equals it, and creates a new
		/// tab only if neither exists. Errors are logged and reported in a dialog, not thrown.
		/// </summary>
		private void FloatOpenModule(MenuModel mo, bool sendStatics)
		{
			string str;
			if (mo == null)
			{
				return;
			}
			try
			{
				LayoutContent layoutDocument = null;
				foreach (LayoutContent layoutContent in this.documentPane.Children)
				{
					if (layoutContent.ContentId == mo.Id.ToString())
					{
						layoutDocument = layoutContent;
						break;
					}
				}
				if (layoutDocument == null && this.dockingManager.Layout.FloatingWindows.Count > 0)
				{
					foreach (LayoutFloatingWindow layoutFloatingWindow in this.dockingManager.Layout.FloatingWindows)
					{
						if (layoutDocument == null)
						{
							// Each floating child is tried as a LayoutDocument and kept when its
							// module id matches; otherwise the variable is reset so a non-match is
							// never returned.
							foreach (ILayoutElement obj in layoutFloatingWindow.Children)
							{
								layoutDocument = (obj as LayoutDocument);
								IModuleBaseInfo valForActive = layoutDocument?.Content as IModuleBaseInfo;
								if (mo.Id == (int)valForActive.ModuleId)
								{
									break;
								}
								layoutDocument = null;
							}
						}
					}
				}
				if (layoutDocument == null)
				{
					layoutDocument = new LayoutDocument
					{
						CanFloat = mo.CanFloat
					};
					IModuleBaseInfo module = ModuleManager.GetModule(mo, string.Empty);
					if (module == null)
					{
						// A null module is turned into an exception so the catch below reports it.
						throw new NullReferenceException();
					}
					layoutDocument.Content = module;
					module.LayoutContent = layoutDocument;
					// The title is the parent menu name when present, else the display name; one
					// specific menu Name instead gets its display name inserted into a format
					// string.
					str = (mo.ParentMenuName.IsNull() ? mo.DisplayName : mo.ParentMenuName);
					if (mo.Name == StringResources.dd(2132801447))
					{
						str = string.Format(StringResources.dd(2132801374), new object[]
						{
							mo.DisplayName
						});
					}
					layoutDocument.Title = str;
					layoutDocument.CanClose = mo.CanClose;
					layoutDocument.ContentId = mo.Id.ToString();
					this.documentPane.Children.Add(layoutDocument);
					// On close the module is marked offline, unregistered from ModuleManager only
					// when the menu's LifeTime equals a given string, and its advert handler is
					// detached, before a full garbage collection is requested.
					layoutDocument.Closed += delegate(object sender, EventArgs e)
					{
						if (this.CurrentModule != null)
						{
							AIModuleBase aimoduleBase;
							if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
							{
								string content = string.Format(StringResources.dd(2132802059), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), AttributeExtend.GetBuryPointKey(mo.ModuleId));
								aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
							}
						}
						module.IsOnline = false;
						LayoutDocument layoutDocument22;
						if ((layoutDocument22 = (sender as LayoutDocument)) != null)
						{
							IModuleBaseInfo moduleBaseInfo;
							if ((moduleBaseInfo = (layoutDocument22.Content as IModuleBaseInfo)) != null && mo.LifeTime == StringResources.dd(2132802064))
							{
								ModuleManager.UnRegister(moduleBaseInfo, this.Uuid);
							}
						}
						IAdvertisingInfo advertisingInfo;
						if ((advertisingInfo = (module as IAdvertisingInfo)) != null)
						{
							advertisingInfo.OnAdvertisingVisibleChanged = (GenericRoutedEventHandler<AdvertisingArgs>)Delegate.Remove(advertisingInfo.OnAdvertisingVisibleChanged, new GenericRoutedEventHandler<AdvertisingArgs>(this.HandleAdvertisingVisibleChanged));
						}
						sender = null;
						GC.Collect();
					};
					IAdvertisingInfo advertisingInfo2;
					if ((advertisingInfo2 = (module as IAdvertisingInfo)) != null)
					{
						// Advertising modules report visibility changes to this window for as long
						// as the tab exists.
						advertisingInfo2.OnAdvertisingVisibleChanged = (GenericRoutedEventHandler<AdvertisingArgs>)Delegate.Combine(advertisingInfo2.OnAdvertisingVisibleChanged, new GenericRoutedEventHandler<AdvertisingArgs>(this.HandleAdvertisingVisibleChanged));
					}
					layoutDocument.IsSelectedChanged += delegate(object sender, EventArgs e)
					{
						LayoutContent layoutContent5;
						if ((layoutContent5 = (sender as LayoutContent)) != null && layoutContent5.IsSelected)
						{
							// On selection, the module's quote, quote list and group fields are
							// copied into DataCenterContext at Render priority; the module becomes
							// CurrentModule and is tracked.
							base.Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(delegate()
							{
								DataCenterContext.Quote = module.mQuote;
								DataCenterContext.Quotes = module.mQuotes;
								DataCenterContext.SelfGroupGuid = module.SelfGroupGuid;
								DataCenterContext.IsAssignList = module.IsAssignList;
								DataCenterContext.AssignListName = module.AssignListName;
							}));
							Singleton<ActionTrackManager>.Instance.AddAction(mo.ModuleId, string.Empty);
							this.CurrentModule = module;
							DataCenterContext.ModuleId = module.ModuleId;
							module.BuryPointShowMsg();
							IAdvertisingInfo advertisingInfo3;
							if ((advertisingInfo3 = (module as IAdvertisingInfo)) != null)
							{
								// The title advert shows only when the window allows adverts, the
								// module is not already showing its own and the module enables
								// adverts; every other case hides it.
								if (this.AdvertisingVisible && !advertisingInfo3.AdvertisingVisible && advertisingInfo3.EnableShowAdvertising)
								{
									this.TitleAdvertisingVisibility = Visibility.Visible;
									this.UpdateAdvisor(advertisingInfo3.AdvisorId);
								}
								else
								{
									this.TitleAdvertisingVisibility = Visibility.Collapsed;
								}
							}
							else
							{
								this.TitleAdvertisingVisibility = Visibility.Collapsed;
							}
						}
					};
					layoutDocument.MouseLeftButtonDown += delegate(object sender, EventArgs e)
					{
						LayoutContent layoutContent3;
						if ((layoutContent3 = (sender as LayoutContent)) != null)
						{
							// A click on the tab posts the menu's short code as a bury point and
							// logs the switch from the current module to the clicked one.
							DataCenterContext.PostBuryPointInfo(StringResources.dd(2132802141) + MenuManager.GetMenu(layoutContent3.ContentId)?.GetSimpleCode());
							IModuleBaseInfo moduleBaseInfo2 = layoutContent3?.Content as IModuleBaseInfo;
							if (this.CurrentModule != null)
							{
								AIModuleBase aimoduleBase;
								if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
								{
									string content = string.Format(StringResources.dd(2132802144), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), AttributeExtend.GetBuryPointKey(moduleBaseInfo2.ModuleId));
									aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
								}
							}
						}
					};
				}
				// InitializeCompleted runs only when the tab is newly activated; with sendStatics
				// the action is tracked in both cases.
				bool isNotActive = !layoutDocument.IsActive;
				if (isNotActive)
				{
					layoutDocument.IsActive = true;
					Singleton<CrosslinkManager>.Instance.InitializeCompleted((IModuleBaseInfo)layoutDocument.Content);
					if (sendStatics)
					{
						Singleton<ActionTrackManager>.Instance.AddAction(mo.ModuleId, string.Empty);
					}
				}
				else
				{
					if (sendStatics)
					{
						Singleton<ActionTrackManager>.Instance.AddAction(mo.ModuleId, string.Empty);
					}
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.Logger.Error(ex);
				MessageLightDialog.ShowRePort(StringResources.dd(2132801606) + ex.Message + StringResources.dd(2132801483), ex.Message + ex.InnerStackTrace(), ModuleIdEnum._Unknown.ToString(), StringResources.dd(2132801475), false, null);
			}
		}

		private void HandleAdvertisingVisibleChanged(object sender, GenericRoutedEventArgs<AdvertisingArgs> e)
		{
			// A null value hides the title advert; a visible value shows it and loads the advisor
			// for its Key.
			AdvertisingArgs value = e.Value;
			if (value == null)
			{
				this.TitleAdvertisingVisibility = Visibility.Collapsed;
			}
			else
			{
				if (value.IsVisible)
				{
					this.TitleAdvertisingVisibility = Visibility.Visible;
					this.UpdateAdvisor(value.Key);
				}
				else
				{
					this.TitleAdvertisingVisibility = Visibility.Collapsed;
				}
			}
		}

		private void UpdateAdvisor(string id)
		{
			// Loads the advisor's circle info; the callback marshals to the UI thread before
			// storing it.
			AdvertisingHandle.SetAdvisor(id, new Action<CircleMsgModel>(this.GetCircleInfoDto_Callback));
		}

		private void GetCircleInfoDto_Callback(CircleMsgModel circleMsg)
		{
			// The callback may run on another thread, so AdvisorId and ImageUrl are set through
			// the Dispatcher.
			base.Dispatcher.BeginInvoke(new Action(delegate()
			{
				this.AdvisorId = circleMsg.circleId;
				this.ImageUrl = circleMsg.iconUrl;
			}), new object[0]);
		}

		private void Grd_Advisor_MouseD(object sender, MouseButtonEventArgs e)
		{
			// Shows the detail window for the advisor currently stored in AdvisorId.
			CareDetailWindowNew careDetailWindowNew = CareDetailWindowNew.GetWindow();
			careDetailWindowNew.SetData(this.AdvisorId);
			careDetailWindowNew.Show();
		}

		private void CheckUpdate()
		{
			// Starts a repeating TimerThread with a period of 300 that calls MonitorWork on each
			// tick.
			new TimerThread(300, new Action(this.MonitorWork), null, null, null).Start(false);
		}

		private void MonitorWork()
		{
			// A new calendar day since the last clock tick re-arms the daily job.
			if (this._lastQuoteTime.HasValue && this._lastQuoteTime.Value.Date != DateTime.Now.Date)
			{
				this._isHappenWork = false;
			}
			DateTime serverTime = Singleton<QuoteTimeManager>.Instance.ServerTime;
			// The job runs at server time 9:15. Since ticks repeat within that minute, the flag
			// stops it from running again; the flag is set even when the local search database is
			// missing, so that day is skipped.
			if (serverTime.Hour == 9 && serverTime.Minute == 15 && !this._isHappenWork)
			{
				LoggerHelper.Logger.Info(StringResources.dd(2132796354));
				if (Singleton<LocalSearchDataHandler>.Instance.dbExist)
				{
					Task.Run(new Action(this.UpdateLocalSearchData)).ContinueWith(new Action<Task>(this.LocalSearchDataUpdated));
				}
				this._isHappenWork = true;
			}
			// The tick runs off the UI thread; the clock update is queued on the Dispatcher.
			base.Dispatcher.BeginInvoke(new Action(delegate()
			{
				this.UpdateClock(serverTime);
			}), new object[0]);
		}

		private void UpdateClock(DateTime serverTime)
		{
			// Shows server time read again at this moment, while the online state below uses the
			// time captured by MonitorWork.
			this.timeLabel.Content = Singleton<QuoteTimeManager>.Instance.ServerTime.ToLongTimeString();
			// Raises the overnight event once per date change, before storing the new tick time.
			if (this._lastQuoteTime.HasValue && this._lastQuoteTime.Value.Date != DateTime.Now.Date)
			{
				DataCenterContext.OvernightInvoke(this, null);
			}
			this._lastQuoteTime = new DateTime?(DateTime.Now);
			// Hours 9 to 23 count as online. The state is switched only when it holds the other
			// value, so StateImg and State change, and notify, only at the boundaries.
			if (serverTime.Hour >= 9 && serverTime.Hour < 24)
			{
				if (this.State == StringResources.dd(2132801075))
				{
					this.StateImg = this._onlinestate;
					this.State = StringResources.dd(2132801517);
				}
			}
			else
			{
				if (this.State == StringResources.dd(2132801517))
				{
					this.StateImg = this._substate;
					this.State = StringResources.dd(2132801075);
				}
			}
		}

		private void HandleConnectChange(object sender, ConnectStatus e)
		{
			// Connected and connecting share one title and image, disconnecting and disconnected
			// another, reconnecting a third; other statuses keep the default title.
			string title = StringResources.dd(2132801387);
			string urlStr = string.Empty;
			switch (e)
			{
			case ConnectStatus.Connected:
			case ConnectStatus.Connecting:
				title = StringResources.dd(2132801387);
				urlStr = StringResources.dd(2132801404);
				break;
			case ConnectStatus.DisConnecting:
			case ConnectStatus.DisConnected:
				title = StringResources.dd(2132801317);
				urlStr = StringResources.dd(2132801334);
				break;
			case ConnectStatus.Reconnecting:
				title = StringResources.dd(2132801276);
				urlStr = StringResources.dd(2132801334);
				break;
			}
			// Socket events arrive off the UI thread, so the label and image are set through the
			// Dispatcher.
			base.Dispatcher.BeginInvoke(new Action(delegate()
			{
				this.stateLabel.Content = title;
				this.stateImage.Source = new BitmapImage(new Uri(urlStr, UriKind.Relative));
			}), new object[0]);
			if (e == ConnectStatus.Connected)
			{
				// A successful connection refreshes the account information.
				DataCenterContext.RefreshAccountInfo();
			}
		}

		private void Logout()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797903), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorDo, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// Turns off auto login and auto start, clears the refresh token and saves, then shuts
			// the application down and starts the entry executable again with a command-line
			// argument.
			UserConfigHelper.AddOrModify(StringResources.dd(2132802364), false.ToString(), StringResources.dd(2132802252), StringResources.dd(2132802267));
			Singleton<AppConfig>.Instance.AutoLogin = new bool?(false);
			Singleton<AppConfig>.Instance.RefreshToken = string.Empty;
			Singleton<AppConfig>.Instance.AutoStart_Msg = new bool?(false);
			Singleton<AppConfig>.Instance.SaveLogoutSetting();
			Application.Current.Shutdown();
			Process.Start(Assembly.GetEntryAssembly().Location, StringResources.dd(2132802297));
		}

		private void ShowLogoutSetting()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797907), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			LogoutSetWindow logoutSetWindow = new LogoutSetWindow();
			logoutSetWindow.ShowDialog();
		}

		private void ShowUserProtocol()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797940), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			UserProtocolWindow userProtocolWindow = new UserProtocolWindow();
			userProtocolWindow.ShowDialog();
		}

		private void HeaderMessagePhotoImg_MouseDown(object sender, MouseButtonEventArgs e)
		{
			this.ShowPersonalCenter();
		}

		private void ShowPersonalCenter()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797845), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// CheckHasPassword also refreshes passwordBorder; its result picks the modify type for
			// the personal center.
			bool need2Verify = this.CheckHasPassword();
			PersonalCenter personalCenter = new PersonalCenter();
			if (need2Verify)
			{
				personalCenter.ChangedModifyType(true, false);
			}
			else
			{
				personalCenter.ChangedModifyType(false, false);
			}
			// The handler is attached only while the modal dialog is shown and detached after it
			// returns, so a later window does not keep this window subscribed.
			personalCenter.PwdTipsCollapsed -= new Action(this.PersonalCenter_PwdTipsCollapsed);
			personalCenter.PwdTipsCollapsed += new Action(this.PersonalCenter_PwdTipsCollapsed);
			personalCenter.ShowDialog();
			personalCenter.PwdTipsCollapsed -= new Action(this.PersonalCenter_PwdTipsCollapsed);
		}

		private bool CheckHasPassword()
		{
			// Defaults to true, so without account info or a successful response the password tip
			// stays hidden. Otherwise the server's setPassword value decides: true hides the tip
			// and false shows it.
			bool flag = true;
			if (DataCenterContext.AccountInfo != null)
			{
				// A synchronous HTTP call made on the calling thread; it runs on every call,
				// including from Initialize.
				HttpResponseSingleData<AccountCommonAttrModel> accountCommonAttr = DataCenterContext.Get<IHttpAuthorService>(null).getAccountCommonAttr();
				if (accountCommonAttr != null && accountCommonAttr.data != null && accountCommonAttr.success)
				{
					flag = accountCommonAttr.data.setPassword.Value;
				}
			}
			if (flag)
			{
				this.passwordBorder.Visibility = Visibility.Collapsed;
			}
			else
			{
				this.passwordBorder.Visibility = Visibility.Visible;
			}
			return flag;
		}

		private void ShowAbout()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797887), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			AboutWindow aboutWindow = new AboutWindow();
			aboutWindow.Show();
		}

		private void ShowShortcutInstruction()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797764), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// Reuses the open window; after it closes its Closed handler clears the field and a
			// new one is built on the next call.
			if (this._shortcutInstructionWindow == null)
			{
				this._shortcutInstructionWindow = new ShortcutInstructionWindow();
				this._shortcutInstructionWindow.Closed += this._shortcutInstructionWindow_Closed;
			}
			this._shortcutInstructionWindow.Show();
			this._shortcutInstructionWindow.Activate();
		}

		private void _shortcutInstructionWindow_Closed(object sender, EventArgs e)
		{
			this._shortcutInstructionWindow = null;
		}

		private void CheckForUpdate()
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797796), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			// A true CheckUpdate starts the update; otherwise the current version is shown in a
			// modal dialog.
			if (Singleton<UpdateHandler>.Instance.CheckUpdate(true))
			{
				Singleton<UpdateHandler>.Instance.StartUpdate(true);
			}
			else
			{
				NoUpdateWindow noUpdateWindow = new NoUpdateWindow(Singleton<UpdateHandler>.Instance.Updater.CurrentVersion.ToString());
				noUpdateWindow.ShowDialog();
			}
		}

		private void CenterOpen(IMessage message)
		{
			// Messenger callbacks may arrive off the UI thread, so the page is opened through the
			// Dispatcher.
			base.Dispatcher.BeginInvoke(new Action(delegate()
			{
				this.ShowSystemMsgPage();
			}), new object[0]);
		}

		private void roplet(IMessage message)
		{
			// A null message logs out. An AUTHOR2_STATU_ERR_LOGOUT status shows the logout hint;
			// any other content is ignored.
			if (message == null)
			{
				base.Dispatcher.BeginInvoke(new Action(delegate()
				{
					this.Logout();
				}), new object[0]);
			}
			else
			{
				Author2StatusEnum author2StatusEnum;
				object msgContent;
				if ((msgContent = message.MsgContent) is Author2StatusEnum && (author2StatusEnum = (Author2StatusEnum)msgContent) == Author2StatusEnum.AUTHOR2_STATU_ERR_LOGOUT)
				{
					// Only the caller that changes the flag from 0 to 1 shows the dialog.
					// Dispatcher.Invoke waits for the dialog, so the flag stays set until it
					// returns, and the finally block clears it even on error.
					if (Interlocked.CompareExchange(ref this._IsLogoutHinting, 1, 0) == 0)
					{
						try
						{
							base.Dispatcher.Invoke(new Action(this.ShowLogoutHintDlgunlogin));
						}
						catch (Exception exception)
						{
							LoggerHelper.Logger.Error(exception);
						}
						finally
						{
							Interlocked.Exchange(ref this._IsLogoutHinting, 0);
						}
					}
				}
			}
		}

		private void ShowLogoutHintDlgunlogin()
		{
			MessageBoxResult messageBoxResult = MessageLightDialog.ShowOk(StringResources.dd(2132796607), StringResources.dd(2132801475), MessageBoxButton.OK, false, this);
			// OK, Cancel and None are all treated alike, so closing the dialog in any of these
			// ways logs out.
			if (messageBoxResult == MessageBoxResult.OK || messageBoxResult == MessageBoxResult.Cancel || messageBoxResult == MessageBoxResult.None)
			{
				UserConfigHelper.AddOrModify(StringResources.dd(2132802364), false.ToString(), StringResources.dd(2132802252), StringResources.dd(2132802267));
				Singleton<AppConfig>.Instance.AutoLogin = new bool?(false);
				// Besides turning off auto login and clearing the token, this path also clears a
				// stored user config value and removes the saved login info before restarting with
				// an argument.
				UserConfigHelper.AddOrModify(StringResources.dd(2132796530), string.Empty, StringResources.dd(2132802252), StringResources.dd(2132802267));
				Singleton<AppConfig>.Instance.RefreshToken = string.Empty;
				Singleton<AppConfig>.Instance.AutoStart_Msg = new bool?(false);
				Singleton<AppConfig>.Instance.RemoveLoginfo();
				Interlocked.Exchange(ref this._IsLogoutHinting, 0);
				Application.Current.Shutdown();
				Process.Start(Assembly.GetEntryAssembly().Location, StringResources.dd(2132796419));
			}
		}

		private void ChangeUserInfo(IMessage message)
		{
			Dispatcher dispatcher = base.Dispatcher;
			if (dispatcher != null)
			{
				dispatcher.BeginInvoke(new Action(this.HandleProfilePhotoChange), new object[0]);
			}
		}

		private void HandleProfilePhotoChange()
		{
			// Loads the new face image synchronously on the UI thread; a null image falls back to
			// the bundled default.
			ImageSource imageSource = ImageHelper.GetImageSource(DataCenterContext.AccountInfo.sFaceUrl);
			this.ProfilePhoto = ((imageSource == null) ? new BitmapImage(new Uri(StringResources.dd(2132799259), UriKind.RelativeOrAbsolute)) : imageSource);
		}

		private void HandleProfilePhotoLoaded(ImageSource imageSource)
		{
			this.ProfilePhoto = ((imageSource == null) ? new BitmapImage(new Uri(StringResources.dd(2132799259), UriKind.RelativeOrAbsolute)) : imageSource);
		}

		private void HeaderPhotoPath_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132796460), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			this.ShowRemoteAssistance();
		}

		private void ShowSystemMsgPage()
		{
			string careGroupMaxMsgId = Singleton<CareSourceCache>.Instance.DsConcerned;
			string vipMaxMsgId = Singleton<CareSourceCache>.Instance.DsVipCircle;
			// Opens the care detail page only when at least one of the two cached ids is present,
			// preferring the care group id.
			if (!(string.IsNullOrEmpty(careGroupMaxMsgId) && string.IsNullOrEmpty(vipMaxMsgId)))
			{
				CareDetailWindowNew careDetailWindowNew = new CareDetailWindowNew();
				careDetailWindowNew.Owner = Application.Current.MainWindow;
				// The -= before += leaves one refresh subscription on the new window.
				careDetailWindowNew.RefreshCare -= new Action(this.CareDetailWindowNewRefreshData);
				careDetailWindowNew.RefreshCare += new Action(this.CareDetailWindowNewRefreshData);
				if (!string.IsNullOrEmpty(careGroupMaxMsgId))
				{
					careDetailWindowNew.SetData(careGroupMaxMsgId);
				}
				else
				{
					careDetailWindowNew.SetData(vipMaxMsgId);
				}
				careDetailWindowNew.Show();
			}
		}

		private void CareDetailWindowNewRefreshData()
		{
			Singleton<CareSourceCache>.Instance.DoRefresh?.Invoke();
		}

		private void MenuSystemMessage_Click(object sender, RoutedEventArgs e)
		{
			// Opens the AI help menu when MenuManager knows it; otherwise the click does nothing.
			MenuModel menu = MenuManager.GetMenu(ModuleIdEnum.AiHelpModule);
			if (menu != null)
			{
				if (this.CurrentModule != null)
				{
					AIModuleBase aimoduleBase;
					if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
					{
						string content = string.Format(StringResources.dd(2132797741), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
						aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
					}
				}
				this.OpenSubMenu(menu, false, true);
			}
		}

		private void ShowCornerMessages(List<MsgDetailItem> msgDetailItemList)
		{
			if (!msgDetailItemList.IsNull<MsgDetailItem>())
			{
				bool isChecked;
				// Corner popups show when the stored setting parses as false. When it parses as
				// true they show only if the stored date is not the server's current day. An
				// unparsable value leaves isChecked false and shows nothing.
				if (bool.TryParse(UserConfigHelper.Get(StringResources.dd(2132797751), bool.FalseString, StringResources.dd(2132802252), StringResources.dd(2132802267)), out isChecked) && !isChecked)
				{
					this.SaveWindowList(msgDetailItemList);
				}
				else
				{
					if (isChecked)
					{
						DateTime currentCultureDate = DateTimeUtil.GetCurrentCultureDate(UserConfigHelper.Get(StringResources.dd(2132797638), string.Empty, StringResources.dd(2132802252), StringResources.dd(2132802267)), StringResources.dd(2132797675));
						DateTime serverTime = Singleton<QuoteTimeManager>.Instance.ServerTime;
						if (currentCultureDate.Year != serverTime.Year || currentCultureDate.Month != serverTime.Month || currentCultureDate.Day != serverTime.Day)
						{
							this.SaveWindowList(msgDetailItemList);
						}
					}
				}
			}
		}

		private void SaveWindowList(List<MsgDetailItem> msgDetailItemList)
		{
			List<MessageSettinDto> messsageNotifySetting = MessageSettingAIWindow.GetMesssageNotifySetting();
			// With no settings each category counts as enabled; with settings, a missing category
			// gives null, which GetValueOrDefault treats as disabled.
			bool? combinationMsgNotifyisChecked = messsageNotifySetting.IsNull<MessageSettinDto>() ? new bool?(true) : messsageNotifySetting.FirstOrDefault((MessageSettinDto i) => this.IsCombinationSetting(i))?.IsChecked;
			bool? lookNewStockMsgNotifyisChecked = messsageNotifySetting.IsNull<MessageSettinDto>() ? new bool?(true) : messsageNotifySetting.FirstOrDefault((MessageSettinDto i) => this.IsNewStockSetting(i))?.IsChecked;
			bool? newsMsgNotifyisChecked = messsageNotifySetting.IsNull<MessageSettinDto>() ? new bool?(true) : messsageNotifySetting.FirstOrDefault((MessageSettinDto i) => this.IsNewsSetting(i))?.IsChecked;
			// Popups are built on the UI thread at Send priority, the highest dispatcher priority.
			base.Dispatcher.InvokeAsync(delegate()
			{
				foreach (MsgDetailItem msgDetailItem in msgDetailItemList)
				{
					int value = msgDetailItem.pcNotifyType.GetValueOrDefault();
					E_PC_NOTIFY_TYPE e_PC_NOTIFY_TYPE;
					// Only items whose notify type parses to PUSH are shown; every other type is
					// skipped.
					if (!(Enum.TryParse<E_PC_NOTIFY_TYPE>(value.ToString(), out e_PC_NOTIFY_TYPE) && e_PC_NOTIFY_TYPE != E_PC_NOTIFY_TYPE.NONE && e_PC_NOTIFY_TYPE == E_PC_NOTIFY_TYPE.PUSH))
					{
						continue;
					}
					int classId = msgDetailItem.classId;
					// Class 2 shows a security notice when news notifications are on and its
					// payload is present.
					if (classId == 2)
					{
						if (!newsMsgNotifyisChecked.GetValueOrDefault())
						{
							continue;
						}
						SecNotify secNotify = msgDetailItem.model_2;
						if (secNotify == null)
						{
							continue;
						}
						CornerWindowModel e2 = new CornerWindowModel
						{
							MessageTitle = secNotify.stSecInfo?.sCHNShortName,
							MessageContent = secNotify.sNotifyMsg,
							Url = string.Empty,
							MessageId = msgDetailItem.msgId,
							ClassId = msgDetailItem.classId,
							SecCode = secNotify.stSecInfo?.sDtSecCode
						};
						this.HandleCornerWindow(e2);
						continue;
					}
					// Class -99 always shows; class 7 needs combination notifications and class 8
					// needs new stock notifications. Other classes are skipped, as are items
					// without an activity payload.
					bool showActivity = classId == -99 || (classId == 7 && combinationMsgNotifyisChecked.GetValueOrDefault()) || (classId == 8 && lookNewStockMsgNotifyisChecked.GetValueOrDefault());
					if (!showActivity)
					{
						continue;
					}
					ActivityNotify activityNotify = msgDetailItem.model_7_8;
					if (activityNotify != null)
					{
						CornerWindowModel e3 = new CornerWindowModel
						{
							MessageTitle = activityNotify.sTitle,
							MessageContent = activityNotify.sMsg,
							Url = msgDetailItem.pcUrl,
							MessageId = msgDetailItem.msgId,
							ClassId = msgDetailItem.classId
						};
						this.HandleCornerWindow(e3);
					}
				}
			}, DispatcherPriority.Send);
		}

		private void HandleCornerWindow(CornerWindowModel message)
		{
			LowerRightCornerWindow subWindowController = this._subWindowController;
			// A missing or closed corner window is replaced by a new one; an open one queues the
			// message behind what it is showing.
			if (subWindowController == null || subWindowController.IsWindowCloesed)
			{
				this._subWindowController = LowerRightCornerWindow.Show(message);
			}
			else
			{
				if (this._subWindowController != null && !this._subWindowController.IsWindowCloesed)
				{
					this._subWindowController.EnqueueMsg(message);
				}
			}
		}

		private void MenuAlert_Click(object sender, RoutedEventArgs e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797681), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			Window window = MyAlertWindow.GetMyAlertWindow();
			window.Owner = this;
			// The owner is activated again when the alert window closes.
			WindowExtend.SetOwnerActivateOnClosed(window);
			window.Show();
		}

		private void ShowMsgTip(MsgTipInfo tipInfo)
		{
			base.Dispatcher.BeginInvoke(new Action(delegate()
			{
				string msg = tipInfo.Msg;
				ShowTypeEnum showType = tipInfo.ShowType;
				// Show types up to StayInSide appear as an in-window tip, MessageBox shows a
				// dialog, and any other type is ignored; the test relies on the enum's numeric
				// order.
				if (showType > ShowTypeEnum.StayInSide)
				{
					if (showType != ShowTypeEnum.MessageBox)
					{
						return;
					}
				}
				else
				{
					this.TipShowInSide(tipInfo.TipType, msg, tipInfo.StayOpen);
					return;
				}
				this.TipShowInMessageBox(tipInfo.TipType, msg);
			}), new object[0]);
		}

		private void TipShowInSide(TipTypeEnum tipType, string msg, bool mustClick)
		{
			// mustClick applies only to Info and Common tips; other types ignore it and unknown
			// types show nothing.
			switch (tipType)
			{
			case TipTypeEnum.Success:
				AIMessageTip.Success(msg, this.tipPanel, false);
				return;
			case TipTypeEnum.Info:
			case TipTypeEnum.Common:
				AIMessageTip.Info(msg, this.tipPanel, false, mustClick);
				return;
			case TipTypeEnum.Warning:
				AIMessageTip.Warning(msg, this.tipPanel, false);
				return;
			case TipTypeEnum.Error:
				AIMessageTip.Error(msg, this.tipPanel, false);
				return;
			default:
				return;
			}
		}

		private void TipShowInMessageBox(TipTypeEnum tipType, string msg)
		{
			// Info, Common and Warning share the plain tip dialog; unknown types show nothing.
			switch (tipType)
			{
			case TipTypeEnum.Success:
				MessageLightDialog.ShowOk(msg, StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
				return;
			case TipTypeEnum.Info:
			case TipTypeEnum.Common:
			case TipTypeEnum.Warning:
				MessageLightDialog.ShowTip(msg, StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
				return;
			case TipTypeEnum.Error:
				MessageLightDialog.ShowError(msg, StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
				return;
			default:
				return;
			}
		}

		private void MenuPersonalCenter_Click(object sender, RoutedEventArgs e)
		{
			PersonalCenter personalCenter = new PersonalCenter();
			// Removing before adding leaves one subscription; the handler is removed again once
			// the modal dialog returns.
			personalCenter.PwdTipsCollapsed = (Action)Delegate.Remove(personalCenter.PwdTipsCollapsed, new Action(this.PersonalCenter_PwdTipsCollapsed));
			personalCenter.PwdTipsCollapsed = (Action)Delegate.Combine(personalCenter.PwdTipsCollapsed, new Action(this.PersonalCenter_PwdTipsCollapsed));
			personalCenter.ChangedModifyType(false, true);
			personalCenter.ShowDialog();
			personalCenter.PwdTipsCollapsed = (Action)Delegate.Remove(personalCenter.PwdTipsCollapsed, new Action(this.PersonalCenter_PwdTipsCollapsed));
		}

		private void PersonalCenter_PwdTipsCollapsed()
		{
			this.passwordBorder.Visibility = Visibility.Collapsed;
		}

		protected void OnPropertyChanged(string propertyName)
		{
			// Copied to a local so a handler removed between the null test and the call cannot
			// cause a null call.
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void Logo_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (this.CurrentModule != null)
			{
				AIModuleBase aimoduleBase;
				if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
				{
					string content = string.Format(StringResources.dd(2132797702), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId));
					aimoduleBase.SendBuryPointMsg(content, BuryPoint_EventType.BehaviorToNext, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
				}
			}
			Singleton<ShortWizardManager>.Instance.GetMaxShowWizardWindow(this);
		}

		/// <summary>
		/// Intentionally empty for the main window, which keeps its own Uuid.
		/// </summary>
		public void SetSingletonID(string singletonId)
		{
		}

		private void RegisterCloseMessage()
		{
			// A message on this token closes the window through the tray path, which still passes
			// through AIWindow_Closing.
			Messenger.Default.Register<IMessage>(this, StringResources.dd(2132797593), new Action<IMessage>(this.MessageReceiveOk), false);
		}

		private void MessageReceiveOk(IMessage message)
		{
			Dispatcher dispatcher = base.Dispatcher;
			if (dispatcher != null)
			{
				// The close runs on the UI thread; a null Dispatcher drops the message.
				dispatcher.BeginInvoke(new Action(this.MessageCheckOk), new object[0]);
			}
		}

		private void MessageCheckOk()
		{
			this.CloseWindow(true, false);
		}

		private void ShowRemoteAssistance()
		{
			// Refuses while the remote socket is down or a session is connected. Otherwise, when
			// no codes are known or the socket is not connected, identity, socket and call server
			// are set up on a task that is waited on, blocking the caller until the setup calls
			// return.
			if (this._remoteDisconnected)
			{
				MessageLightDialog.ShowError(StringResources.dd(2132797628), StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
			}
			else
			{
				if (this._remoteAssistanceViewModel != null && this._remoteAssistanceViewModel.IsConnect)
				{
					MessageLightDialog.ShowError(StringResources.dd(2132797551), StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
				}
				else
				{
					if ((string.IsNullOrEmpty(RDPInfo.CUSTOMERCODE) && string.IsNullOrEmpty(RDPInfo.SERVERCODE)) || !RDPSocketFactory.Instance.RDPQuestSocket.InternalSocket.Connected)
					{
						Task.Factory.StartNew(delegate()
						{
							this.get_info();
							RDPSocketFactory.Instance.QuestInit();
							this.SetConnect();
						}).Wait();
					}
					// Connection changes of the remote socket are watched for reconnect and
					// disconnect handling.
					RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnConnectChanged(this.DisConnectChange_GUID, new EventHandler<ConnectStatus>(this.HandleRDPSocketConnect_DisConnectChange));
					this.ShowRemoteAssistanceWindow();
				}
			}
		}

		private void ShowRemoteAssistanceWindow()
		{
			// Incoming-call pushes are unregistered while the assistance dialog is open, so no
			// invite dialog appears on top of it.
			RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(this.CallPushed_GUID);
			this._remoteAssistanceWindow = new RemoteAssistanceWindow
			{
				Owner = this,
				DataContext = this._remoteAssistanceViewModel
			};
			WindowExtend.SetOwnerActivateOnClosed(this._remoteAssistanceWindow);
			// Blocks until the dialog closes; afterwards a background task initialises the session
			// and registers for incoming calls again.
			this._remoteAssistanceWindow.ShowDialog();
			Task.Factory.StartNew(delegate()
			{
				this.WindowsShow();
			});
			this._remoteAssistanceViewModel.AgreementState = true;
			this._remoteAssistanceWindow = null;
		}

		private void RemoteAssistanceInit()
		{
			// Runs only when the user chose to connect. Initiators send FinishConnect and others
			// send StartConnect. A non-server side must first start desktop sharing and store its
			// connect string in CLIENTKEY; if that fails, a message is queued and the connect and
			// calling flags are cleared.
			if (this._remoteAssistanceViewModel.IsConnect)
			{
				RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnPushed(this.RemoteAssistanceInitChange_GUID, new EventHandler<Response<ProtocolTarsUniPacket>>(this.HandleRDPQuestResponsedConnect));
				if (this._remoteAssistanceViewModel.IsInitiator)
				{
					if (!this._remoteAssistanceViewModel.IsServer)
					{
						if (!Singleton<DesktopShare>.Instance.ShareDesktopInit())
						{
							Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(delegate()
							{
								this.MessageBoxRemote();
							}));
							this._remoteAssistanceViewModel.IsConnect = false;
							this._remoteAssistanceViewModel.IsCalling = false;
							return;
						}
						RDPInfo.CLIENTKEY = Singleton<DesktopShare>.Instance.OutConnectString;
					}
					new RDPQuestService().DoQuest(RDPQuestFuncNameEnum.FinishConnect, 5000, 0);
					LoggerHelper.DefaultLogger.Info(StringResources.dd(2132797560));
				}
				else
				{
					if (!this._remoteAssistanceViewModel.IsServer)
					{
						if (!Singleton<DesktopShare>.Instance.ShareDesktopInit())
						{
							Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(delegate()
							{
								this.MessageBoxRemoteA();
							}));
							this._remoteAssistanceViewModel.IsConnect = false;
							this._remoteAssistanceViewModel.IsCalling = false;
							return;
						}
						RDPInfo.CLIENTKEY = Singleton<DesktopShare>.Instance.OutConnectString;
					}
					new RDPQuestService().DoQuest(RDPQuestFuncNameEnum.StartConnect, 5000, 0);
					LoggerHelper.DefaultLogger.Info(StringResources.dd(2132797345) + RDPInfo.STATUS);
				}
			}
		}

		private void HandleRDPSocketPushed(object sender, Response<ProtocolTarsUniPacket> res)
		{
			// Only CallServer pushes are handled. While a session is connected or calling, the
			// call is answered with a status and StartConnect and not offered to the user.
			if (res == null || res.Data == null)
			{
				return;
			}
			if (!string.Equals(res.Data.FuncName, RDPQuestFuncNameEnum.CallServer.ToString()))
			{
				return;
			}
			if (this._remoteAssistanceViewModel.IsConnect || this._remoteAssistanceViewModel.IsCalling)
			{
				RDPInfo.STATUS = StringResources.dd(2132797070);
				new RDPQuestService().DoQuest(RDPQuestFuncNameEnum.StartConnect, 5000, 0);
				LoggerHelper.DefaultLogger.Info(StringResources.dd(2132797059) + RDPInfo.STATUS);
				return;
			}
			// Each code is taken from the push context when present and otherwise keeps its
			// previous value.
			RDPInfo.CLIENTKEY = (res.Data.Context.ContainsKey(StringResources.dd(2132796906)) ? res.Data.Context[StringResources.dd(2132796906)] : RDPInfo.CLIENTKEY);
			RDPInfo.SERVERCODE = (res.Data.Context.ContainsKey(StringResources.dd(2132799763)) ? res.Data.Context[StringResources.dd(2132799763)] : RDPInfo.SERVERCODE);
			RDPInfo.CUSTOMERCODE = (res.Data.Context.ContainsKey(StringResources.dd(2132799778)) ? res.Data.Context[StringResources.dd(2132799778)] : RDPInfo.CUSTOMERCODE);
			this._remoteAssistanceViewModel.CustomerCode = RDPInfo.CUSTOMERCODE;
			this._remoteAssistanceViewModel.ServerCode = RDPInfo.SERVERCODE;
			// Marks the call as incoming: calling, not connected, not the initiator; the invite
			// dialog is then shown on the UI thread.
			this._remoteAssistanceViewModel.IsCalling = true;
			this._remoteAssistanceViewModel.IsConnect = false;
			this._remoteAssistanceViewModel.IsInitiator = false;
			base.Dispatcher.BeginInvoke(new Action(this.ShowInviteRemoteDialog), new object[0]);
		}

		private void ShowInviteRemoteDialog()
		{
			// The dialog shows the other party's code: the customer code for a server, the server
			// code for a customer. Accept and hang-up are wired through its HandleEvents keys.
			InviteRemoteDialog inviteRemoteDialog = new InviteRemoteDialog
			{
				UserName = (this._remoteAssistanceViewModel.IsServer ? this._remoteAssistanceViewModel.CustomerCode : this._remoteAssistanceViewModel.ServerCode),
				IsServer = this._remoteAssistanceViewModel.IsServer
			};
			inviteRemoteDialog.HandleEvents[StringResources.dd(2132796200)] = new Action(this.RemoteAssistanceConnect);
			inviteRemoteDialog.HandleEvents[StringResources.dd(2132796219)] = new Action(this.RemoteAssistanceHangup);
			inviteRemoteDialog.ShowDialog();
		}

		private void get_info()
		{
			// Queues PostSecurity on the thread pool, then fetches the user identity on a task
			// that is waited on.
			ThreadPoolManager.QueueWorkItem(new Amib.Threading.Action(this.PostSecurity));
			AccountInfo accountInfo = DataCenterContext.AccountInfo;
			Action<HttpResponseSingleData<UserIdentity>> callback = delegate(HttpResponseSingleData<UserIdentity> r)
			{
				if (object.Equals(r.code, 0))
				{
					// A Type other than 0 marks the user as a server; a missing Type also differs
					// from 0 and counts as server, while Role falls back to 0. A non-zero response
					// code shows an error message instead.
					this._remoteAssistanceViewModel.IsServer = (r?.data?.Type != 0);
					int? num = r?.data?.Type;
					this._remoteAssistanceViewModel.Role = (num.HasValue ? num.GetValueOrDefault() : 0);
				}
				else
				{
					Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(this.MessageBoxError));
				}
			};
			Task.Factory.StartNew(delegate()
			{
				this._remoteAssistanceViewModel = new RemoteAssistanceViewModel();
				DataCenterContext.Get<IHttpRDPService>(null).GetUserIdentity(accountInfo?.iAccountId.ToString(), callback);
			}).Wait();
			this._remoteAssistanceViewModel.AgreementState = true;
			// Servers get empty department and group; customers get their user number and phone
			// number.
			this._remoteAssistanceViewModel.UserDepartment = (this._remoteAssistanceViewModel.IsServer ? string.Empty : accountInfo.sUserNumber);
			this._remoteAssistanceViewModel.UserGroup = (this._remoteAssistanceViewModel.IsServer ? string.Empty : accountInfo.sPhoneNum);
			this._remoteAssistanceViewModel.UserName = accountInfo.sUserName;
			this._remoteAssistanceViewModel.UserInfo = accountInfo;
			if (this._remoteAssistanceViewModel.IsServer)
			{
				this._remoteAssistanceViewModel.Server = accountInfo.sUserName;
			}
			else
			{
				this._remoteAssistanceViewModel.Customer = accountInfo.sUserName;
			}
			// Publishes the role and account into RDPInfo and clears codes and client key so no
			// stale session data is reused.
			RDPInfo.ROLE = this._remoteAssistanceViewModel.Role.ToString();
			RDPInfo.USERNAME = accountInfo.sUserName;
			RDPInfo.AccountID = accountInfo.iAccountId.ToString();
			RDPInfo.SERVERCODE = string.Empty;
			RDPInfo.CUSTOMERCODE = string.Empty;
			RDPInfo.CLIENTKEY = string.Empty;
		}

		private void SetConnect()
		{
			RDPInfo.SERVERCODE = string.Empty;
			RDPInfo.CUSTOMERCODE = string.Empty;
			RDPInfo.CLIENTKEY = string.Empty;
			RDPInfo.SERVERIP = string.Empty;
			RDPInfo.SERVERPORT = string.Empty;
			// A fresh request id ties the DisCallServer response to HandleCallServerResponsed; the
			// handler is registered before the request is sent so the response cannot arrive
			// unhandled.
			int requestId = SocketSettings.RequestId;
			Task.Factory.StartNew(delegate()
			{
				RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnResponsed(requestId, new EventHandler<Response<ProtocolTarsUniPacket>>(this.HandleCallServerResponsed));
				new RDPQuestService().DoQuest(RDPQuestFuncNameEnum.DisCallServer, 5000, requestId);
				LoggerHelper.DefaultLogger.Info(StringResources.dd(2132800014) + RDPInfo.CUSTOMERCODE + StringResources.dd(2132799757) + RDPInfo.SERVERCODE);
			});
		}

		private void HandleCallServerResponsed(object sender, Response<ProtocolTarsUniPacket> res)
		{
			if (!(res == null || res.Data == null))
			{
				// Only DisCallServer responses are used; missing codes become string.Empty. The
				// displayed code is the server code for a server and the customer code otherwise,
				// set on the UI thread.
				if (string.Equals(res.Data.FuncName, RDPQuestFuncNameEnum.DisCallServer.ToString()))
				{
					RDPInfo.SERVERCODE = (res.Data.Context.ContainsKey(StringResources.dd(2132799763)) ? res.Data.Context[StringResources.dd(2132799763)] : string.Empty);
					RDPInfo.CUSTOMERCODE = (res.Data.Context.ContainsKey(StringResources.dd(2132799778)) ? res.Data.Context[StringResources.dd(2132799778)] : string.Empty);
					Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(delegate()
					{
						this._remoteAssistanceViewModel.Code = (this._remoteAssistanceViewModel.IsServer ? RDPInfo.SERVERCODE : RDPInfo.CUSTOMERCODE);
					}));
				}
			}
		}

		private void HandleRDPSocketConnect_DisConnectChange(object sender, ConnectStatus e)
		{
			try
			{
				// Connected restarts setup only after a recorded disconnect; DisConnecting is
				// acted on only once, clearing session flags and telling the open window the
				// connection was lost.
				if (e == ConnectStatus.Connected)
				{
					if (!this._remoteDisconnected)
					{
						return;
					}
					this._remoteDisconnected = false;
					this.get_info();
					RDPSocketFactory.Instance.QuestInit();
					this.SetConnect();
					this._remoteAssistanceWindow?.Reconnect(this._remoteAssistanceViewModel);
				}
				if (e == ConnectStatus.DisConnecting)
				{
					if (this._remoteDisconnected)
					{
						return;
					}
					this._remoteAssistanceWindow?.Loseconnect();
					this._remoteAssistanceViewModel.IsCalling = false;
					this._remoteAssistanceViewModel.IsConnect = false;
					this._remoteAssistanceViewModel.IsInitiator = false;
					this._remoteDisconnected = true;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				LoggerHelper.DefaultLogger.Error(StringResources.dd(2132796321) + ex.Message);
			}
		}

		private void WindowsShow()
		{
			this.RemoteAssistanceInit();
			RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnPushed(this.CallPushed_GUID, new EventHandler<Response<ProtocolTarsUniPacket>>(this.HandleRDPSocketPushed));
		}

		private void HandleRDPQuestResponsedConnect(object sender, Response<ProtocolTarsUniPacket> res)
		{
			// One-shot: the push handler is removed first, whatever the push holds, and only
			// FinishConnect pushes go on.
			RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(this.RemoteAssistanceInitChange_GUID);
			if (res == null || res.Data == null || !string.Equals(res.Data.FuncName, RDPQuestFuncNameEnum.FinishConnect.ToString()))
			{
				return;
			}
			RDPInfo.SERVERIP = (res.Data.Context.ContainsKey(StringResources.dd(2132796801)) ? res.Data.Context[StringResources.dd(2132796801)] : string.Empty);
			RDPInfo.SERVERPORT = (res.Data.Context.ContainsKey(StringResources.dd(2132796824)) ? res.Data.Context[StringResources.dd(2132796824)] : string.Empty);
			RDPInfo.CLIENTKEY = (res.Data.Context.ContainsKey(StringResources.dd(2132796906)) ? res.Data.Context[StringResources.dd(2132796906)] : RDPInfo.CLIENTKEY);
			int port;
			// A port that is not an integer or an empty IP stops the flow with a message on the UI
			// thread.
			if (!int.TryParse(RDPInfo.SERVERPORT, out port) || string.IsNullOrEmpty(RDPInfo.SERVERIP))
			{
				Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(this.MessageBoxPortNull));
				return;
			}
			// CLIENTKEY is parsed as XML, and the last child of its last child is the container
			// edited or read below.
			XElement xelement = XElement.Parse(RDPInfo.CLIENTKEY);
			XContainer container = (xelement.LastNode as XContainer).LastNode as XContainer;
			this._remoteHelper = new RemoteHelper();
			if (this._remoteAssistanceViewModel.IsServer)
			{
				// A server replaces the container's children with one element holding port 12345
				// and the local IP, and writes the XML back to CLIENTKEY.
				int remoteport = 12345;
				container.RemoveNodes();
				container.Add(new XElement(StringResources.dd(2132796845), new object[]
				{
					new XAttribute(StringResources.dd(2132796837), remoteport),
					new XAttribute(StringResources.dd(2132801900), RDPSocketFactory.LocalIP)
				}));
				RDPInfo.CLIENTKEY = xelement.ToString();
				// An initiating server listens and opens the viewer at once; a non-initiating one
				// waits for a matching StartConnect push before doing so.
				if (this._remoteAssistanceViewModel.IsInitiator)
				{
					this._remoteHelper.Listen(RDPInfo.SERVERIP, port, RDPSocketFactory.LocalIP.ToString(), remoteport);
					base.Dispatcher.BeginInvoke(new Action(this.ShowDesktopViewer), new object[0]);
					return;
				}
				RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnPushed(this.FinishConnectChange_GUID, delegate(object client, Response<ProtocolTarsUniPacket> rs)
				{
					this.HandleStartConnectPushed(rs, port, remoteport);
				});
				return;
			}
			// A customer takes the first element that IsLocalInfoElement accepts and starts
			// sharing on the UI thread; First throws if none matches.
			XElement localinfo = container.Elements().First((XElement i) => this.IsLocalInfoElement(i));
			base.Dispatcher.BeginInvoke(new Action(delegate()
			{
				this.ShowRemoteControl(localinfo, port);
			}), new object[0]);
		}

		private void HandleStartConnectPushed(Response<ProtocolTarsUniPacket> rs, int port, int remoteport)
		{
			// One-shot: the handler is removed on the first push of any kind.
			RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(this.FinishConnectChange_GUID);
			if (rs == null || rs.Data == null)
			{
				return;
			}
			if (string.Equals(rs.Data.FuncName, RDPQuestFuncNameEnum.StartConnect.ToString()))
			{
				string serverCode = (rs.Data.Context.ContainsKey(StringResources.dd(2132799763)) ? rs.Data.Context[StringResources.dd(2132799763)] : string.Empty);
				string customCode = (rs.Data.Context.ContainsKey(StringResources.dd(2132799778)) ? rs.Data.Context[StringResources.dd(2132799778)] : string.Empty);
				string connectReturn = (rs.Data.Context.ContainsKey(StringResources.dd(2132799701)) ? rs.Data.Context[StringResources.dd(2132799701)] : string.Empty);
				// Listening starts only when both codes equal those in RDPInfo and the connect
				// result equals the expected string; any mismatch ends silently.
				if (!string.Equals(serverCode, RDPInfo.SERVERCODE) || !string.Equals(customCode, RDPInfo.CUSTOMERCODE) || !string.Equals(connectReturn, StringResources.dd(2132800263)))
				{
					return;
				}
				this._remoteHelper.Listen(RDPInfo.SERVERIP, port, RDPSocketFactory.LocalIP.ToString(), remoteport);
				base.Dispatcher.BeginInvoke(new Action(this.ShowDesktopViewer), new object[0]);
			}
		}

		private void ShowDesktopViewer()
		{
			DesktopViewer desktopViewer = new DesktopViewer(RDPInfo.CLIENTKEY);
			// Closing the viewer shuts the remote tool down and clears the connected flag.
			desktopViewer.Closed += this.DesktopViewer_Closed;
			desktopViewer.Show();
			this.BuryPointEvent(StringResources.dd(2132799695), BuryPoint_EventType.BehaviorDo);
		}

		private void DesktopViewer_Closed(object sender, EventArgs e)
		{
			this._remoteHelper.CloseTool();
			this._remoteHelper = null;
			this._remoteAssistanceViewModel.IsConnect = false;
			this.BuryPointEvent(StringResources.dd(2132799681), BuryPoint_EventType.BehaviorDo);
		}

		private void ShowRemoteControl(XElement localinfo, int port)
		{
			// The window is maximized first so the area given to DesktopShare is the full scaled
			// work area.
			base.WindowState = WindowState.Maximized;
			Singleton<DesktopShare>.Instance.SetArea(this.GetWndArea());
			// The local info element's last attribute is used as the host and its first attribute,
			// parsed as an integer, as the port.
			this._remoteHelper.ListenShare(RDPInfo.SERVERIP, port, localinfo.LastAttribute.Value, int.Parse(localinfo.FirstAttribute.Value));
			OnControlWindow onControlWindow = new OnControlWindow();
			onControlWindow.UserName = RDPInfo.SERVERCODE;
			onControlWindow.CloseRDP = new Action(this.CloseModule);
			onControlWindow.Show();
			// DesktopShare's stop action closes the control window and clears every handler
			// DesktopShare holds.
			Singleton<DesktopShare>.Instance.EventHandler[Singleton<DesktopShare>.Instance.StopKey] = new Action(delegate()
			{
				onControlWindow?.CloseWnd();
				Singleton<DesktopShare>.Instance.EventHandler.Clear();
			});
			Task.Factory.StartNew(new Action(this.StartDesktopShare));
		}

		private void RemoteAssistanceHangup()
		{
			// Hang up clears both flags, sets the status string and sends the reply on a pool
			// thread.
			this._remoteAssistanceViewModel.IsConnect = false;
			this._remoteAssistanceViewModel.IsCalling = false;
			RDPInfo.STATUS = StringResources.dd(2132796922);
			Task.Factory.StartNew(new Action(this.HandleProtocolTarsUniPacket));
		}

		private void RemoteAssistanceConnect()
		{
			// Accepting marks the call connected and runs RemoteAssistanceInit on a pool thread.
			this._remoteAssistanceViewModel.IsConnect = true;
			this._remoteAssistanceViewModel.IsCalling = false;
			RDPInfo.STATUS = StringResources.dd(2132796813);
			Task.Factory.StartNew(new Action(this.RemoteAssistanceInit));
		}

		private void BuryPointEvent(string message, BuryPoint_EventType eventType)
		{
			// Empty messages are skipped; others are formatted with the current module's bury
			// point key, and only AIModuleBase modules send them.
			if (!string.IsNullOrEmpty(message))
			{
				if (this.CurrentModule != null)
				{
					AIModuleBase aimoduleBase;
					if ((aimoduleBase = (this.CurrentModule as AIModuleBase)) != null)
					{
						string content = string.Format(StringResources.dd(2132796861), AttributeExtend.GetBuryPointKey(aimoduleBase.ModuleId), message);
						aimoduleBase.SendBuryPointMsg(content, eventType, BuryPoint_ActionType.ClickOrSelectOrChoose, string.Empty, string.Empty, null, string.Empty, BuryPoint_LogType.UserVisit, BuryPoint_Color.Default);
					}
				}
			}
		}

		/// <summary>
		/// Called when the control window asks to end sharing; stops the remote tool if one exists
		/// and clears the connected flag.
		/// </summary>
		private void CloseModule()
		{
			Console.WriteLine(StringResources.dd(2132796760));
			this._remoteHelper?.CloseTool();
			this._remoteHelper = null;
			this._remoteAssistanceViewModel.IsConnect = false;
		}

		public void SetWndShareArea()
		{
			// The area is skipped only for a server that is not connected; customers, connected
			// servers and a missing view model all send it. The update is queued on the
			// Dispatcher.
			if (this._remoteAssistanceViewModel?.IsConnect != true)
			{
				if (this._remoteAssistanceViewModel?.IsServer ?? false)
				{
					return;
				}
			}
			try
			{
				base.Dispatcher.BeginInvoke(new Action(delegate()
				{
					Singleton<DesktopShare>.Instance.SetArea(this.GetWndArea());
				}), new object[0]);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				LoggerHelper.DefaultLogger.Error(StringResources.dd(2132796792) + ex.Message);
			}
		}

		/// <summary>
		/// Returns four integers in scaled screen pixels. Maximized gives 0, 0 and the work area's
		/// width and height; minimized gives -40, -40, 1, 1; normal gives left, top, right and
		/// bottom. Example at scale 1.5 with Left 100, Top 50, Width 800, Height 600: 150, 75,
		/// 1350, 975.
		/// </summary>
		public List<int> GetWndArea()
		{
			List<int> list = new List<int>();
			if (base.WindowState == WindowState.Maximized)
			{
				double num = SystemParameters.WorkArea.Width * PrimaryScreenInfo.ScaleX;
				double num2 = SystemParameters.WorkArea.Height * PrimaryScreenInfo.ScaleY;
				list.Add(0);
				list.Add(0);
				list.Add((int)num);
				list.Add((int)num2);
			}
			else
			{
				if (base.WindowState == WindowState.Minimized)
				{
					list.Add(-40);
					list.Add(-40);
					list.Add(1);
					list.Add(1);
				}
				else
				{
					double num3 = base.Left * PrimaryScreenInfo.ScaleX;
					double num4 = base.Top * PrimaryScreenInfo.ScaleY;
					double num5 = num3 + base.Width * PrimaryScreenInfo.ScaleX;
					double num6 = num4 + base.Height * PrimaryScreenInfo.ScaleY;
					list.Add((int)num3);
					list.Add((int)num4);
					list.Add((int)num5);
					list.Add((int)num6);
				}
			}
			return list;
		}
	}
}
