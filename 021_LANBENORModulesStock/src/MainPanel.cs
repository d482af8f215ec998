/*
 * Implements a stock quote module panel. The constructor binds the window's shared quote view
 * model, attaches docked sub-panels and wires handlers to the k-line chart, data center, settings,
 * socket and child-control events. It also applies the stored price-restoration mode and registers
 * Alt+digit and F2 hotkeys. Per-window services are keyed by a singleton id, and SetSingletonID
 * moves them between ids and rebinds the width-indicator handler. Chart events such as data-load
 * completion pass the chart's scale, geometry and visible items to the chip panel. Hotkey and
 * server callbacks post UI work through the dispatcher rather than touching controls directly.
 */
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using NewsList = LANBENOR.ControlsLibrary.NewsList;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
	public partial class MainPanel : AIModuleBase, IAdvertisingInfo
	{
		public string AdvisorId
		{
			get;
			set;
		}

		public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged
		{
			get;
			set;
		}

		private Visibility _customToolBarLastDisplayStatus = Visibility.Collapsed;

		private int currentIndex = -1;

		private bool _isFirstLoad = true;

		private AccumulationSignalDraw _accumulationSignalDraw = new AccumulationSignalDraw();

		private SecQuote currentQuote;

		private StockPluginStateMgr _stockPluginState = new StockPluginStateMgr();

		private StockPluginStateMgr _lastStockPluginState = new StockPluginStateMgr();

		private QuoteWorkItem _lastItem;

		private SenderType senderType;

		public ObservableCollection<StockAchieveBaseModel> vAchieveBase
		{
			get;
		} = new ObservableCollection<StockAchieveBaseModel>();

		private WorkIntervalQueue<QuoteWorkItem> _workQueue = new WorkIntervalQueue<QuoteWorkItem>(200);

		private List<MQuote> wheelStockList;

		private E_SEC_TYPE _lastStockType;

		private DailyLimitReviewDraw _dailyLimitReviewDraw;

		private InformationMineDraw _informationMineDraw;

		private List<MQuote> _wheelQuotes = new List<MQuote>();

		private LargeDataHandle _largeDataHandle;

		private E_SEC_TYPE _stockType;

		private bool _isMouseCapture;

		private Point _startPonit;

		private WidthIndicatorHandle _widthIndicator;

		/// <summary>
		/// SpinLock is a mutable struct, so it is kept as a plain non-readonly field; a readonly
		/// field or a copy would make each Enter act on a separate copy.
		/// </summary>
		private SpinLock _marketSpinLock;

		private int _beginRange;

		private int _endRange;

		public const string BuryPoint_Key_Alert = "basic.qiandang";

		private bool RestorationVisibility;

		private System.Timers.Timer _timerDbc;

		private string BruyPoint_Key_MultiPeriod = "top.multicycle";

		private const string BruyPoint_Key_DrawLine = "top.drawline";

		private const string BruyPoint_Key_F10 = "top.information";

		private DispatcherTimer _timer;

		private int _scanRunning;

		private CareDetailWindowNew _window;

		private PortfolioTypeEnum portfolioType;


		/// <summary>
		/// Most subscriptions here remove the handler before adding it, so each handler stays
		/// attached at most once per source even if the pairing runs again on this instance.
		/// </summary>
		public MainPanel(ModuleIdEnum moduleId, string windowId)
			: base(moduleId)
		{
			InitializeComponent();
			// The view model is looked up by windowId, so panels created with the same window id
			// share one QuoteViewModel instance.
			base.DataContext = SingletonManager<QuoteViewModel>.Instance(windowId);
			_largeDataHandle = Singleton<LargeDataHandle>.Instance;
			_dailyLimitReviewDraw = new DailyLimitReviewDraw();
			_informationMineDraw = new InformationMineDraw();
			_informationMineDraw.InformationMineWindowPosition += InformationWindowPosition;
			base.IsSelfStock = true;
			base.DefaultFocusedElement = kLineChart.price;
			Detail.SetParent(DockParent);
			ThousandMk.SetParent(DockParent);
			TransDetail.SetParent(DockParent);
			MultiPeriodChart.SetParent(DockParent);
			SetComboBoxSource();
			base.ModuleClosing += MainPanel_ModuleClosing;
			base.ModuleClosed += MainPanel_ModuleClosed;
			base.ModuleDeactived += MainPanel_ModuleDeactived;
			base.ModuleActived += MainPanel_ModuleActived;
			base.SizeChanged -= MainPanel_SizeChanged;
			base.SizeChanged += MainPanel_SizeChanged;
			kLineChart.OnMultiDayChanged -= OnMultiDayChanged;
			kLineChart.OnMultiDayChanged += OnMultiDayChanged;
			kLineChart.OnDailyLimitTypeUpdate -= OnDailyLimitTypeUpdate;
			kLineChart.OnDailyLimitTypeUpdate += OnDailyLimitTypeUpdate;
			kLineChart.OnChartZoom -= OnChartZoom;
			kLineChart.OnChartZoom += OnChartZoom;
			kLineChart.OnKLineItemsChange -= OnKLineItemsChange;
			kLineChart.OnKLineItemsChange += OnKLineItemsChange;
			kLineChart.CloseOrOpenKLineFloating -= KLineChart_CloseKLineFloating;
			kLineChart.CloseOrOpenKLineFloating += KLineChart_CloseKLineFloating;
			kLineChart.OnKLineFLoatingVisibale -= KLineChart_OnKLineFLoatingVisibale;
			kLineChart.OnKLineFLoatingVisibale += KLineChart_OnKLineFLoatingVisibale;
			kLineChart.OnOpreation4KLineFloting -= UpdateDisplayContent;
			kLineChart.OnOpreation4KLineFloting += UpdateDisplayContent;
			kLineChart.OnDataLoaderComplete -= OnDataLoaderComplete;
			kLineChart.OnDataLoaderComplete += OnDataLoaderComplete;
			DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;
			DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
			DataCenterContext.Overnight -= DataCenterContext_Overnight;
			DataCenterContext.Overnight += DataCenterContext_Overnight;
			Detail.IsVisibleChanged -= Detail_IsVisibleChanged;
			Detail.IsVisibleChanged += Detail_IsVisibleChanged;
			TransDetail.IsVisibleChanged -= Detail_IsVisibleChanged;
			TransDetail.IsVisibleChanged += Detail_IsVisibleChanged;
			ThousandMk.IsVisibleChanged -= ThousandMk_IsVisibleChanged;
			ThousandMk.IsVisibleChanged += ThousandMk_IsVisibleChanged;
			MultiPeriodChart.IsVisibleChanged -= MultiPeriodChart_IsVisibleChanged;
			MultiPeriodChart.IsVisibleChanged += MultiPeriodChart_IsVisibleChanged;
			quoteBidOffer.ThousandAction += ThousandAction;
			queuePanel.orderQueue.ThousandAction += ThousandAction;
			quoteSnapshot.OnOpenCloseUpdated -= OnOpenCloseUpdated;
			quoteSnapshot.OnOpenCloseUpdated += OnOpenCloseUpdated;
			quoteTrans.SendBuryPoint -= OnSendBuryPoint;
			quoteTrans.SendBuryPoint += OnSendBuryPoint;
			// Loaded is subscribed without a prior removal because the constructor runs only once
			// per instance.
			base.Loaded += MainPanel_Loaded;
			// Maps the stored restoration setting to a code: Back becomes 2, None becomes 0, and
			// Forward or any other value becomes 1. The code is applied without raising events.
			// The value is compared, not its name: the enum carries aliases, so ToString may give any of them.
			E_RESTORATION_TYPE text = Singleton<GlobalSettingsManager>.Instance.GetRestoration();
			{
				// Starts at 1 so that Forward and any unlisted value end up with the same code.
				int restoration = 1;
				switch (text)
				{
				case E_RESTORATION_TYPE.Back:
					restoration = 2;
					break;
				case E_RESTORATION_TYPE.Forward:
					restoration = 1;
					break;
				case E_RESTORATION_TYPE.None:
					restoration = 0;
					break;
				default:
					restoration = 1;
					break;
				}
				UpDataRestorationWithOutEvent(restoration);
			}
			Singleton<GlobalSettingsManager>.Instance.ParamUpdated += Instance_ParamUpdated;
			Singleton<DrawLineManager>.Instance.SelectGraphicCountChanged += Instance_SelectGraphicCountChanged;
			// Registration is keyed by InstanceId, so each panel gets its own connection-change
			// callback.
			SocketFactory.QuoteSocket.RegisterOnConnectChanged(base.InstanceId, OnConnectionChange);
			// When this runs, _isFirstLoad is still true, so the width-indicator handle is not
			// replaced; the handle for the new id is fetched a few lines below.
			SetSingletonID(windowId);
			// Called once here; another call would append the same hotkeys a second time.
			SetChartAmountFunction();
			SingletonManager<DailyLimitReviewHandle>.Instance(base.SingletonID).DailyLimitReviewAction -= DailyLimitReviewUpdate;
			SingletonManager<DailyLimitReviewHandle>.Instance(base.SingletonID).DailyLimitReviewAction += DailyLimitReviewUpdate;
			_widthIndicator = SingletonManager<WidthIndicatorHandle>.Instance(base.SingletonID);
			if (_widthIndicator != null)
			{
				_widthIndicator.NotifyWidthIndiator -= _widthIndicator_NotifyWidthIndiator;
				_widthIndicator.NotifyWidthIndiator += _widthIndicator_NotifyWidthIndiator;
			}
			qsbStockList.StockSelectedChanged += StockSelectedChanged;
			// The grid is bound to the collection itself, so later additions to vAchieveBase
			// appear without reassigning ItemsSource.
			AllMarketDataGrid.ItemsSource = vAchieveBase;
			SrBoard.NotifyStockMainPanel += SrBoard_NotifyStockMainPanel;
		}

		/// <summary>
		/// Reloads the server common configuration and acts only on entry 3 of the returned map.
		/// </summary>
		private void DataCenterContext_Overnight(object sender, EventArgs e)
		{
			DataCenterContext.Get<IAppConfig>().GetServerCommonConf(new ServerCommonConfReq(), delegate(Response<ServerCommonConfRsp> result)
			{
				// A null response or a nonzero ErrorCode is ignored, and the stored switch keeps
				// its old value.
				if (result != null && result.ErrorCode == 0)
				{
					Dictionary<int, int> mServerConf = result.Data.mServerConf;
					int value;
					// Nothing changes if the map is missing, has no key 3, or holds the value
					// already stored.
					if (mServerConf != null && mServerConf.TryGetValue(3, out value) && value != Singleton<PermissionManager>.Instance.GetServerConfSwitch())
					{
						Singleton<PermissionManager>.Instance.SetServerConfSwitch(value);
						// With no current quote, a null code is passed. The redraw is posted to
						// the dispatcher and runs only when signals are visible for that code.
						if (GetSignalVisibility(currentQuote?.sDtSecCode, true) == Visibility.Visible)
						{
							base.Dispatcher.BeginInvoke(RankDisplayAndSignalShow);
						}
					}
				}
			});
		}

		/// <summary>
		/// Prefixes the child's point name with the module's head. For example, head "h" and obj
		/// "x" produce "h.x", which is sent as a click event tagged with the current quote.
		/// </summary>
		private void OnSendBuryPoint(string obj)
		{
			string textValue = string.Format("{0}.{1}", new object[2]
			{
				LANBENOR.Utility.Extensions.AttributeExtend.GetBuryPointHead(base.ModuleId),
				obj
			});
			SendBuryPointMsg(textValue, BuryPoint_EventType.Click, BuryPoint_ActionType.CLK, "", "", currentQuote, "", BuryPoint_LogType.功能点击, BuryPoint_Color.None);
		}

		private void InformationWindowPosition(InformationMineEventArg obj)
		{
			kLineChart.InformationWindowPosition(obj);
		}

		/// <summary>
		/// Creates the hotkey list on first use and appends 15 entries. Alt with 0 through 6, on
		/// either the main row or the numeric keypad, goes to SetChartAmount (14 keys), and plain
		/// F2 goes to HandlePriceTickHotKey.
		/// </summary>
		private void SetChartAmountFunction()
		{
			if (base.CurrentHotKeys == null)
			{
				base.CurrentHotKeys = new List<GlobalHotKeyMoel>();
			}
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.D0, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.NumPad0, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.D1, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.NumPad1, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.D2, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.NumPad2, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.D3, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.NumPad3, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.D4, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.NumPad4, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.D5, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.NumPad5, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.D6, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.NumPad6, ModifierKeys.Alt, SetChartAmount));
			base.CurrentHotKeys.Add(new GlobalHotKeyMoel(Key.F2, ModifierKeys.None, HandlePriceTickHotKey));
		}

		/// <summary>
		/// Maps the digit to a chart count, so Alt+NumPad3 gives 3 and Alt+D0 leaves 0. Any other
		/// key returns before anything is posted to the dispatcher.
		/// </summary>
		private void SetChartAmount(Key key, ModifierKeys modifierKeys)
		{
			int amount = 0;
			switch (key)
			{
			case Key.D0:
			case Key.NumPad0:
				break;
			case Key.D1:
			case Key.NumPad1:
				amount = 1;
				break;
			case Key.D2:
			case Key.NumPad2:
				amount = 2;
				break;
			case Key.D3:
			case Key.NumPad3:
				amount = 3;
				break;
			case Key.D4:
			case Key.NumPad4:
				amount = 4;
				break;
			case Key.D5:
			case Key.NumPad5:
				amount = 5;
				break;
			case Key.D6:
			case Key.NumPad6:
				amount = 6;
				break;
			default:
				return;
			}
			// The captured amount is applied later on the dispatcher at Normal priority, so the
			// chart is not changed inside the key handler itself.
			base.Dispatcher.BeginInvoke((Action)delegate
			{
				kLineChart.SetChartAmount(amount, true);
			}, DispatcherPriority.Normal);
		}

		/// <summary>
		/// F2 opens the price-tick detail page only if the chart is in ETICK mode when the posted
		/// action runs; otherwise the key does nothing.
		/// </summary>
		private void HandlePriceTickHotKey(Key key, ModifierKeys modifierKeys)
		{
			base.Dispatcher.BeginInvoke((Action)delegate
			{
				if (kLineChart != null && kLineChart.LineType == E_K_LINE_TYPE.ETICK)
				{
					quotePriceTick?.OpenDetailPage();
				}
			});
		}

		/// <summary>
		/// Runs only while the chip tab is selected. It copies the chart's y-axis scale, point,
		/// height and restoration into the chip view so its rows line up with the main chart.
		/// </summary>
		private void OnDataLoaderComplete()
		{
			if (tiChip.IsSelected)
			{
				quoteChip.SetData(currentQuote);
				// A 30-pixel top offset is added only while the draw-line toggle is checked;
				// unchecked or null gives 0.
				quoteChip.TopMargin = ((rbtnDrawLine.IsChecked == true) ? 30 : 0);
				quoteChip.MainChartYAxisScale = kLineChart.MainChartYAxisScale;
				quoteChip.MainChartYAxisPoint = kLineChart.MainChartYAxisPoint;
				quoteChip.MainChartHeight = kLineChart.MainChartHeight;
				quoteChip.Restoration = kLineChart.Restoration;
				// The as-cast yields null when the last main item is not a StockItem, and that
				// null is passed on to GetVisibleAreaItems and SetKLineData.
				StockItem stockItem = kLineChart.GetLastMainItem() as StockItem;
				List<StockItem> visibleAreaItems = GetVisibleAreaItems(stockItem);
				quoteChip.SetKLineData(stockItem, visibleAreaItems);
			}
		}

		/// <summary>
		/// Keeps the KLineCanvas overlay pinned to the chart's plot area while it is visible. For
		/// example, a chart at (10, 40) with LeftDisBoundaryValue 50 gives a margin of left 60 and
		/// top 40 + 15 + 8 = 63.
		/// </summary>
		private void MainPanel_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (KLineCanvas.Visibility == Visibility.Visible)
			{
				Point point = kLineChart.TranslatePoint(default(Point), this);
				double left = point.X + kLineChart.LeftDisBoundaryValue;
				double top = point.Y + 15.0 + 8.0;
				KLineCanvas.Margin = new Thickness(left, top, 0.0, 0.0);
			}
		}

		/// <summary>
		/// An unchanged id returns at once. Otherwise the monitor window of the old id is closed
		/// and the three handles are moved from the old id to the new one. The base id and the
		/// chart's id are updated last, so every call above still sees the old id in
		/// base.SingletonID.
		/// </summary>
		public override void SetSingletonID(string singletonId)
		{
			if (singletonId == base.SingletonID)
			{
				return;
			}
			if (base.SingletonID != null)
			{
				((Window)MainMonitorWindow.GetInstance(base.SingletonID, null, false))?.Close();
			}
			Singleton<StockStrategyHandle>.Instance.ChangeWindowId(base.SingletonID, singletonId);
			Singleton<LargeDataHandle>.Instance.ChangeWindowId(base.SingletonID, singletonId);
			Singleton<BullBearPeriodHandle>.Instance.ChangeWindowId(base.SingletonID, singletonId);
			// While _isFirstLoad is true, as in the constructor call, the width-indicator handle
			// is left in place.
			if (!_isFirstLoad)
			{
				if (_widthIndicator != null)
				{
					_widthIndicator.NotifyWidthIndiator -= _widthIndicator_NotifyWidthIndiator;
				}
				// Replace moves the handle to the new id. The handler is removed from the old
				// handle first so the old instance no longer calls into this panel.
				SingletonManager<WidthIndicatorHandle>.Replace(base.SingletonID, singletonId);
				_widthIndicator = SingletonManager<WidthIndicatorHandle>.Instance(singletonId);
				if (_widthIndicator != null)
				{
					_widthIndicator.NotifyWidthIndiator -= _widthIndicator_NotifyWidthIndiator;
					_widthIndicator.NotifyWidthIndiator += _widthIndicator_NotifyWidthIndiator;
				}
			}
			base.SetSingletonID(singletonId);
			kLineChart.SetInstanceId(singletonId);
		}

		/// <summary>
		/// Notifications are dropped while the panel is hidden, so the chart is updated only while
		/// it is on screen.
		/// </summary>
		private void _widthIndicator_NotifyWidthIndiator(WidthIndicatorAction line)
		{
			if (!base.IsVisible)
			{
				return;
			}
			kLineChart.KLineChart_NotifyWidthIndiator(line);
		}
	}
}
