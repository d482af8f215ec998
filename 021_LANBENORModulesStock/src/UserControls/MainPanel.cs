/*
 * Shows a deep order book for one security as a grid of level cells split into pages that a
 * horizontal scroll bar moves through, with sell and buy summary panels on the left. The timer
 * callback posts a request to the UI thread, and DoRequest fetches the book, fills the summaries
 * and hands the levels to ThousandMarketCaches. The cache fires an event, and a dispatched handler
 * updates the scroll range and redraws every visible cell. OnSizeChange must run before the cells
 * exist, StartInit must run before the timer or any cell click, and StopTimer ends polling.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using Newtonsoft.Json;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.ComponentModel;
using System.Linq.Expressions;
namespace LANBENOR.Modules.Stock.UserControls
{
	public class MainPanel : UserControl
	{
		/// <summary>
		/// Root grid: the dock layout sits underneath and the line canvas is stacked over it.
		/// </summary>
		private Grid Gird { get; set; }
		/// <summary>
		/// Minimum column width; OnSizeChange divides the free width by it to get the column count,
		/// with at least one column.
		/// </summary>
		private readonly double _sigWidth = 240;
		/// <summary>
		/// Nominal row height; OnSizeChange divides the free height by it to get the row count.
		/// </summary>
		private readonly double _rowHeight = 25;
		/// <summary>
		/// Holds the latest sell and buy levels; its events drive the cell refresh.
		/// </summary>
		private readonly ThousandMarketCaches _cache = new ThousandMarketCaches();

		private readonly ScrollBarManger _scrollBarManger = new ScrollBarManger();

		private ScrollBar _scrollBar = new ScrollBar { Height = 10 };


		private WrapPanel _wTitlePanel = new WrapPanel
		{
			Orientation = Orientation.Horizontal
		};

		private WrapPanel _wUtilPanel = new WrapPanel
		{
			Orientation = Orientation.Vertical,
			Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#181B1E"))///卡片背景色
		};

		private DockPanel _mainDock = new DockPanel();

		private double _preClose;
		private int _pricePrecision;
		/// <summary>
		/// Number of UnitPanel cells in use, which is columns times rows per column without the
		/// title row.
		/// </summary>
		private int _viewCount;
		/// <summary>
		/// Number of columns the current data needs, as computed by CalcTitleCount; it becomes the
		/// scroll range.
		/// </summary>
		private int _titleCount;
		private Canvas _drawCanva = new Canvas();

		private List<UnitPanel> _listPanles = new List<UnitPanel>();

		/// <summary>
		/// Cells per column without the title row; always even, first half sell and second half
		/// buy.
		/// </summary>
		private int _oneColumnCount;


		private FivePanel _leftBuy = new FivePanel { IsBuy = true };


		private FivePanel _leftSell = new FivePanel { IsBuy = false };

		private ThousandsDetail _detail;

		private bool _firstLoad = true;

		private SecQuote _secQuote;

		private TimerThread _timer;
		/// <summary>
		/// 1 while a queued request is pending, 0 otherwise; it is changed only through
		/// Interlocked.
		/// </summary>
		private int _scanRunning = 0;
		/// <summary>
		/// Set after a failed request, so that later successful requests reload price limits from
		/// QuoteCore.
		/// </summary>
		private bool _isNeedUpdateQuote = false;
		/// <summary>
		/// Top three levels by volume on each side, plus the plain mean of their level prices;
		/// filled by DoRequest and passed to the cells and summary panels.
		/// </summary>
		private List<LevelInfo> _buyAmount = new List<LevelInfo>();
		private List<LevelInfo> _sellAmount = new List<LevelInfo>();
		private double _buyAvgPrice;
		private double _sellAvgPrice;

		/// <summary>
		/// Single reused detail window; _detail holds whatever GetWindow last returned.
		/// </summary>
		private ThousandsDetail _detailWindow;
		/// <summary>
		/// Builds the layout: the summary panels on the left, and the titles, cells and scroll bar
		/// on the right. It binds the scroll bar to ScrollBarManger and hooks the cache, size and
		/// wheel events.
		/// </summary>
		public MainPanel()
		{
			
			Gird = new Grid();
			this.Content = Gird;
			Gird.Children.Add(_mainDock);
			Gird.Children.Add(_drawCanva);
			// Keeps the divider lines drawn on _drawCanva above the cells.
			Panel.SetZIndex(_drawCanva, 1000);
			DockPanel rightDocked = new DockPanel();

			rightDocked.AddChild(_scrollBar, Dock.Bottom);
			rightDocked.AddChild(_wTitlePanel, Dock.Top);
			rightDocked.AddChild(_wUtilPanel, Dock.Top);

			DockPanel leftDocked = new DockPanel();
			leftDocked.AddChild(_leftSell, Dock.Top);
			leftDocked.AddChild(new Rectangle()
			{
				Height = 2,
				Width = _leftSell.ActualWidth,
				Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0F1012"))
			}, Dock.Top);
			leftDocked.AddChild(_leftBuy, Dock.Bottom);
			DockPanel middle = new DockPanel();

			middle.AddChild(leftDocked, Dock.Left);
			middle.AddChild(rightDocked, Dock.Left);

			_mainDock.AddChild(middle, Dock.Bottom);


			// The scroll bar takes its range, viewport and visibility from the manager. Value is
			// two-way, so dragging moves the manager and code changes move the thumb.
			_scrollBar.DataContext = _scrollBarManger;
			_scrollBar.Orientation = Orientation.Horizontal;
			_scrollBar.SmallChange = 1;
			Binding v_p_Binding = new Binding("visibility");
			_scrollBar.SetBinding(ScrollBar.VisibilityProperty, v_p_Binding);
			Binding value_pBinding = new Binding("value")
			{
				Mode = BindingMode.TwoWay,
			};
			_scrollBar.SetBinding(RangeBase.ValueProperty, value_pBinding);
			Binding viewportSize_pBinding = new Binding("ViewportSize");
			_scrollBar.SetBinding(ScrollBar.ViewportSizeProperty, viewportSize_pBinding);
			Binding maximum_pBinding = new Binding("maximum");
			_scrollBar.SetBinding(RangeBase.MaximumProperty, maximum_pBinding);
			_scrollBar.ValueChanged += _scrollBar_ValueChanged;

			_cache.UpdateUIChanged += UpdateUIChanged;
			_cache.UpdateUIPushChanged += UpdateUIPushChanged;
			this.SizeChanged += OnSizeChange;
			// A negative wheel delta moves forward one column page, any other delta moves back
			// one; the manager clamps the value.
			this.PreviewMouseWheel += (sender, e) =>
			{
				var four = e.Delta < 0 ? 26 : 24;
				if (four == 24)
				_scrollBarManger.value -= 1;
				else
				_scrollBarManger.value += 1;
			};

			this.MinWidth = 360;
			this.MinHeight = 150;
			
		}

		/// <summary>
		/// Moves one page back for a negative value, otherwise one forward.
		/// </summary>
		public void PageUpPageDown(int value)
		{
			if (value < 0)
			{
				_scrollBarManger.value -= 1;
			}
			else
			{
				_scrollBarManger.value += 1;
			}
		}

		/// <summary>
		/// Renumbers the cells so that the column at scroll position now shows page now. With 10
		/// cells per column (pCount = bCount = 5) and now = 1, the first column gets sell indices
		/// 10, 9, 8, 7, 6 from top to bottom and buy indices 6 to 10. The farther sell level sits
		/// on top, so both sides meet at the divider.
		/// </summary>
		private void _scrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			int now = (int)e.NewValue;
			int pCount = _oneColumnCount / 2;
			int bCount = _oneColumnCount - pCount;
			for (int i = 0; i < _scrollBarManger.ViewportSize; i++)
			{
				int p = 0;
				int index_b = 1;
				for (int j = 0; j < _oneColumnCount; j++)
				{
					int index = i * (_oneColumnCount) + j;
					if (index >= _listPanles.Count)
						break;

					if (j < pCount)
					{
						_listPanles[index].Index = (now + 1) * pCount - p;
						_listPanles[index].IsBuy = false;
						p++;
					}
					else
					{
						_listPanles[index].Index = now * bCount + index_b;
						_listPanles[index].IsBuy = true;
						index_b++;
					}
				}
				now++;
			}
			UpdateUI();
		}

		/// <summary>
		/// Cache events can fire on whichever thread called the cache, so the redraw is queued onto
		/// the dispatcher. A push keeps the current scroll position.
		/// </summary>
		private void UpdateUIPushChanged()
		{
			Dispatcher.BeginInvoke(new Action(() =>
			{
				UpdatePushValueUI();
			}));
		}

		/// <summary>
		/// The first reply resets the scroll to the start; it is queued like a push.
		/// </summary>
		private void UpdateUIChanged()
		{
			Dispatcher.BeginInvoke(new Action(() =>
			{
				UpdateValueUI();
			}));
		}

		/// <summary>
		/// Adds a filled rectangle to the overlay canvas. Type 1 uses the divider colour and any
		/// other type the column-separator colour; negative coordinates are clamped to 0.
		/// </summary>
		private void DrawLine(double height, double width, Point pt, int type)
		{
			Rectangle postionLine = new Rectangle()
			{
				Height = height,
				Width = width
			};
			if (type == 1)
			{
				postionLine.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0F1012"));  ///横线主色
			}
			else
				postionLine.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#22272D")); ///竖线主色
			_drawCanva.Children.Add(postionLine);
			Canvas.SetLeft(postionLine, Math.Max(0, pt.X));
			Canvas.SetTop(postionLine, Math.Max(0, pt.Y));
		}

		/// <summary>
		/// Recomputes the grid on every resize. It works out the rows and columns that fit, sizes
		/// the title and cell panels, redraws the lines, and creates or hides cells to match. It
		/// then renumbers the cells from scroll position 0 and reloads the values.
		/// </summary>
		private void OnSizeChange(object obj, SizeChangedEventArgs e)
		{
			// The 10 equals the scroll bar height and the 3 equals the thickness of the divider
			// line.
			double totalH = e.NewSize.Height - 3 - 10;
			double totalW = e.NewSize.Width - _leftSell.ActualWidth;
			if (totalH <= 0 || totalW <= 0)
			{
				return;
			}
			// The row count is forced odd: one title row plus an even number split between sell
			// and buy. For example, 300 px gives 12 rows, which becomes 11 (a title row and 5 + 5
			// cells).
			int count = (int)(totalH / _rowHeight);
			if (count % 2 == 0)
			{
				count -= 1;
			}

			int columnCount = ((int)(totalW / _sigWidth) == 0) ? 1 : ((int)(totalW / _sigWidth));
			double itemWidth = totalW / columnCount;
			double itemHeight = totalH / count;
			_wTitlePanel.ItemHeight = itemHeight;
			_wTitlePanel.ItemWidth = itemWidth;

			_wUtilPanel.ItemHeight = itemHeight;
			_wUtilPanel.ItemWidth = itemWidth;

			// Sizes the sell panel to the title row plus the sell half, so its bottom lines up
			// with the divider drawn just below.
			_leftSell.Height = (count / 2 + 1) * itemHeight;

			// With 11 rows and 2 columns this gives 20 cells in view and 10 per column.
			_viewCount = count * columnCount - columnCount;
			_oneColumnCount = count - 1;
			_scrollBarManger.ViewportSize = columnCount;

			_wTitlePanel.Children.Clear();
			_drawCanva.Children.Clear();

			////横线1
			DrawLine(3, totalW, new Point(_leftSell.ActualWidth, _leftSell.Height - 1), 1);

			for (int i = 0; i < columnCount; i++)
			{
				Title title = new Title();
				_wTitlePanel.Children.Add(title);
				Point nowPoint = new Point((1 + i) * itemWidth + _leftSell.ActualWidth - 1, 1);

				if (i != columnCount - 1)
				{
					/////赛瀑提示初始竖线
					DrawLine(totalH, 3, nowPoint, 2);
				}
			}

			// Cells are only ever added. Surplus cells from a larger size are collapsed below
			// rather than removed.
			if (_viewCount > _listPanles.Count)
			{
				LoopAction(_viewCount - _listPanles.Count, () =>
				{
					UnitPanel panel = new UnitPanel();
					_listPanles.Add(panel);
					_wUtilPanel.Children.Add(panel);
					panel.DetailLab.PreviewMouseLeftButtonDown += (sender, e1) =>
					{
						// Clicks open the queue detail only when the cell shows its marker. A
						// second click of a double-click is swallowed so the window is not
						// rebuilt.
						if (panel.DetaiEllipse.Visibility == Visibility.Visible)
						{
							if (e1.ClickCount >= 2)
							{
								e1.Handled = true;
								return;
							}
							var info = panel.IsBuy ? "委买" : "委卖";
							var color = panel.IsBuy ? ConvertConst.upColor : ConvertConst.downColor;
							var index = panel.Index;


							// Asks again for the whole book, with the per-order queue for the
							// clicked level only; the level number sent is the cell index plus
							// one.
							QueryThousandQuoteReq req = new QueryThousandQuoteReq()
							{
								sDtSecCode = _secQuote.sDtSecCode,
								iBsflag = 2,
								bRetDetailQueue = true,
								iLevelStart = 1,
								iLevelEnd = 1000
							};
							if (panel.IsBuy)
							{
								req.iBuyDetailLevel = index + 1;
							}
							else
								req.iSellDetailLevel = index + 1;

							// This runs through DoRequest as a push, so the cache is replaced
							// before the queue is read from it. An index past the new data leaves
							// the queue empty.
							this.Dispatcher.BeginInvoke(new Action(() =>
							{
								this.DoRequest(_secQuote, req, false);

								List<OrderInfo> queue = new List<OrderInfo>();
								if (panel.IsBuy)
								{
									if (_cache.BuyData.Count > index)
									{
										queue = _cache.BuyData[index].vDetailQueue;
									}
								}
								else
								{
									if (_cache.SellData.Count > index)
									{
										queue = _cache.SellData[index].vDetailQueue;
									}
								}
								Point pt = panel.DetaiEllipse.TranslatePoint(new Point(0, 0), this);
								Point scrpt = this.PointToScreen(new Point(0, 0));
								double totalWidth = this.ActualWidth;

								_detail = GetWindow();

								_detail.WindowStartupLocation = WindowStartupLocation.Manual;
								// Keeps the window from starting more than 300 px left of the
								// control's right edge. The window opens 10 px right of the marker
								// on screen.
								if (pt.X + 300 > totalWidth)
								{
									pt.X = totalWidth - 300;
								}

								_detail.Left = scrpt.X + pt.X + 10;

								double detaiTop = pt.Y + scrpt.Y + 5;
								// If the window would run past the bottom, it is lifted so it ends
								// level with the control's bottom.
								if (pt.Y + 290 > (this.ActualHeight))
								{
									detaiTop = (this.ActualHeight) - 300 + scrpt.Y + 5;
								}

								_detail.Top = detaiTop;

								_detail.SetData(info, panel.PriceLab.Content.ToString(), color, queue, GetBrushKey(panel.Price));
								_detail.Show();
							}), DispatcherPriority.Loaded);

						}

					};
				});
			}
			// Cells are shown in list order, so every visible cell comes before every collapsed
			// one; UpdateUI depends on this.
			int index1 = 0;
			foreach (var item in _listPanles)
			{
				item.Visibility = index1 < _viewCount ? Visibility.Visible : Visibility.Collapsed;
				index1++;
			}

			int pCount = _oneColumnCount / 2;
			int bCount = _oneColumnCount - pCount;
			// The same numbering as the scroll handler with page 0, so each column i shows page i.
			for (int i = 0; i < columnCount; i++)
			{
				int p = 0;
				int index_b = 1;
				for (int j = 0; j < _oneColumnCount; j++)
				{
					int index = i * (_oneColumnCount) + j;

					var panel = _listPanles[index];
					if (j < pCount)
					{
						panel.Index = (i + 1) * pCount - p;
						panel.IsBuy = false;
						p++;
					}
					else
					{
						panel.Index = i * bCount + index_b;
						panel.IsBuy = true;
						index_b++;
					}
				}
			}

			_scrollBarManger.ViewportSize = columnCount;



			UpdateValueUI();
		}

		/// <summary>
		/// Called for a first reply and after a resize. It recomputes the number of pages and
		/// returns to the first one.
		/// </summary>
		private void UpdateValueUI()
		{
			_titleCount = CalcTitleCount(_cache.SellData.Count, _cache.BuyData.Count);
			_scrollBarManger.maximum = _titleCount;
			_scrollBarManger.value = 0;
			UpdateUI();
		}


		/// <summary>
		/// Keeps the current page. The manager still clamps it if the new range is smaller.
		/// </summary>
		private void UpdatePushValueUI()
		{
			_titleCount = CalcTitleCount(_cache.SellData.Count, _cache.BuyData.Count);
			_scrollBarManger.maximum = _titleCount;
			UpdateUI();
		}

		/// <summary>
		/// Writes each visible cell from the cache. A cell whose index has no level on its side
		/// shows "--" placeholders.
		/// </summary>
		private void UpdateUI()
		{
			var buyData = _cache.BuyData;
			var sellData = _cache.SellData;

			foreach (var panel in _listPanles)
			{
				// All later cells are collapsed as well, so the loop stops here.
				if (panel.Visibility == Visibility.Collapsed)
				{
					return;
				}
				panel.ClearIcon();
				if (panel.IsBuy)
				{
					if (panel.Index < buyData.Count)
					{
						var order = buyData[panel.Index];
						var price = order.fLevelPx;
						var vol = order.lLevelVol;
						panel.SetValue(price, vol, GetBrushKey(price), order.vDetailQueue, _buyAmount, _buyAvgPrice,
							_secQuote.fMaxLimit, _secQuote.fMinLimit, _preClose, _pricePrecision);
					}
					else
					{
						panel.SetValue("--", "--");
					}
				}
				else
				{
					if (panel.Index < sellData.Count)
					{
						var order = sellData[panel.Index];
						var price = order.fLevelPx;
						var vol = order.lLevelVol;
						panel.SetValue(price, vol, GetBrushKey(price), order.vDetailQueue, _sellAmount, _sellAvgPrice,
							_secQuote.fMaxLimit, _secQuote.fMinLimit, _preClose, _pricePrecision);
					}
					else
					{
						panel.SetValue("--", "--");
					}
				}
			}

		}

		/// <summary>
		/// Returns the number of column pages needed, using ceiling division on each side and
		/// taking the larger. For example, with 23 sell levels, 12 buy levels and 5 per half, that
		/// is max(5, 3) = 5. It returns 0 before a layout has set the column size.
		/// </summary>
		private int CalcTitleCount(int sellcount, int buycount)
		{
			int pCount = _oneColumnCount / 2;
			int bCount = _oneColumnCount - pCount;
			if (bCount <= 0 || pCount <= 0)
			{
				return 0;
			}

			var p_count1 = sellcount % pCount;
			var b_count1 = buycount % bCount;

			var p_title = 0;
			var b_title = 0;

			p_title = p_count1 != 0 ? (sellcount / pCount + 1) : (sellcount / pCount);
			b_title = b_count1 != 0 ? (buycount / bCount + 1) : (buycount / bCount);
			if (p_title > b_title)
			{
				return p_title;
			}
			else
			{
				return b_title;
			}
		}

		/// <summary>
		/// Colours a price against the previous close: above uses the up colour, below the down
		/// colour, equal the normal colour.
		/// </summary>
		private Brush GetBrushKey(double price)
		{
			Brush normalColor = ConvertConst.normalColor;
			if (price > _preClose)
			{
				normalColor = ConvertConst.upColor;
			}
			else if (price < _preClose)
			{
				normalColor = ConvertConst.downColor;
			}
			return normalColor;
		}


		public void LoopAction(int steps, Action action)
		{
			for (int i = 0; i < steps; i++)
			{
				action();
			}
		}





		/// <summary>
		/// Calls the quote service synchronously on the caller's thread. On success it fills both
		/// summary panels and the top-three and average values, then replaces the cache: isFirst
		/// leads to a reset of the scroll, anything else keeps it. On any failed or incomplete
		/// reply it clears the display instead.
		/// </summary>
		private void DoRequest(SecQuote quote, QueryThousandQuoteReq req, bool isFirst = false)
		{
			LoggerHelper.DefaultLogger.Trace($"Thousand:调用千档行情接口,sDtSecCode:{req.sDtSecCode};iBsflag:{req.iBsflag};bRetDetailQueue:{req.bRetDetailQueue};iLevelStart:{req.iLevelStart};iLevelEnd:{req.iLevelEnd}");
			var result = DataCenterContext.Get<IQuoteService>().GetThousandQuote(req);
			
			LoggerHelper.DefaultLogger.Trace($"Thousand:接口调用完毕，result:{result},errorCode:{result?.ErrorCode},data:{result?.Data},{result?.Data?.vBuyLevelInfo?.Count},{result?.Data?.vSellLevelInfo?.Count}");
			if (result != null && result.ErrorCode == 0 && result.Data != null && result.Data.vBuyLevelInfo != null && result.Data.vSellLevelInfo != null)
			{

				LoggerHelper.DefaultLogger.Trace($"Thousand:result_buy:{result.Data.vBuyLevelInfo.Count},result_sell:{result.Data.vSellLevelInfo.Count}");

				// Only the local quote is replaced; _secQuote is unchanged. The fresh limits are
				// used only for the summary panels in this call.
				if (_isNeedUpdateQuote)
				{
					var quoteFresh = QuoteCore.GetQuote(quote.SecCode);
					if (quoteFresh != null)
					{
						quote = quoteFresh;
					}
				}

				double buyAmount;
				// The same total volume of both sides goes to both summary panels.
				var sellNum = result.Data.vSellLevelInfo.Sum((x => x.lLevelVol));
				buyAmount = result.Data.vBuyLevelInfo.Sum((x => x.lLevelVol));

				_buyAmount = result.Data.vBuyLevelInfo.OrderByDescending((x => x.lLevelVol)).Take(3)
					.ToList();
				_sellAmount = result.Data.vSellLevelInfo.OrderByDescending((x => x.lLevelVol)).Take(3)
					.ToList();
				var totalNum = sellNum + buyAmount;

				// A simple mean of the level prices, not weighted by volume; it is 0 when the side
				// is empty.
				_sellAvgPrice = !result.Data.vSellLevelInfo.Any() ? 0 : (float)(result.Data.vSellLevelInfo.Sum(((x => x.fLevelPx))) / result.Data.vSellLevelInfo.Count());
				_buyAvgPrice = !result.Data.vBuyLevelInfo.Any() ? 0 : (float)(result.Data.vBuyLevelInfo.Sum((x => x.fLevelPx)) / result.Data.vBuyLevelInfo.Count());
				_leftSell.SetData(quote.fMaxLimit, totalNum,result.Data.vSellLevelInfo,_sellAmount, _sellAvgPrice, _preClose, _pricePrecision);
				_leftBuy.SetData(quote.fMinLimit, totalNum, result.Data.vBuyLevelInfo,_buyAmount, _buyAvgPrice, _preClose, _pricePrecision);

				if (isFirst)
				{
					_cache.OnCacheReply(result.Data);
				}
				else
					_cache.OnCachePush(result.Data);

			}
			else
			{
				// Queued to the dispatcher so the reset touches controls on the UI thread
				// whichever thread called.
				this.Dispatcher.BeginInvoke(new Action(() =>
				{
					_isNeedUpdateQuote = true;
					_leftSell.Clear(double.NaN);
					_leftBuy.Clear(double.NaN);
					_cache.ClearData();
					foreach (var panel in _listPanles)
					{
						panel.SetValue("--", "--");
					}
				}));
			}


		}



		/// <summary>
		/// Sets the security and its previous close and precision, then starts polling. The first
		/// poll sends a first reply, so the view starts at page 0.
		/// </summary>
		public void StartInit(SecQuote quote)
		{
			_firstLoad = true;
			_timer = new TimerThread(3000, TimerLoop, null, null, null);
			_secQuote = quote;
			_preClose = quote.fClose;
			_pricePrecision = quote.iTpFlag;
			_timer.Start(false);
		}

		/// <summary>
		/// Stops polling for the current security and closes any open detail window.
		/// </summary>
		public void StopTimer()
		{
			LoggerHelper.DefaultLogger.Trace($"Thousand,关闭定时器:{_secQuote.SecCode}");
			_timer.Abort();
			CloseDetailWindow();
		}

		public void CloseDetailWindow()
		{
			if (_detailWindow != null)
			{
				_detailWindow.Close();
				_detailWindow = null;
			}
		}

		/// <summary>
		/// Timer callback. The quick check and the compare-exchange let only one request be queued
		/// at a time. If posting fails, the error is logged and the flag is cleared so the next
		/// tick can try again.
		/// </summary>
		private void TimerLoop()
		{
			if (_scanRunning > 0)
			{
				return;
			}

			// The flag is released once the queued request has run on the UI thread at Loaded
			// priority, so only one request is pending at a time.
			if (Interlocked.CompareExchange(ref _scanRunning, 1, 0) == 0)
			{
				try
				{
					this.Dispatcher.BeginInvoke(new Action(() =>
					{
						try
						{
							QueryThousandQuoteReq req = new QueryThousandQuoteReq()
							{
								sDtSecCode = _secQuote.sDtSecCode,
								iBsflag = 2,
								bRetDetailQueue = false,
								iLevelStart = 1,
								iLevelEnd = 1000,
								iBuyDetailLevel = 0,
								iSellDetailLevel = 0
							};
							if (_firstLoad)
							{
								DoRequest(_secQuote, req, true);
								_firstLoad = false;
							}
							else
								DoRequest(_secQuote, req);
						}
						finally
						{
							Interlocked.Exchange(ref _scanRunning, 0);
						}
					}), DispatcherPriority.Loaded);



				}
				catch (Exception ex)
				{
					LoggerHelper.Logger.Error(ex);
					Interlocked.Exchange(ref _scanRunning, 0);
				}
			}
		}


		/// <summary>
		/// Creates the detail window the first time, owned by the main window, and reuses it until
		/// it closes.
		/// </summary>
		public ThousandsDetail GetWindow()
		{
			if (_detailWindow == null)
			{
				_detailWindow = new ThousandsDetail();
				_detailWindow.Owner = WindowControler.MainWindow;
				_detailWindow.Closed += _detailWindow_Closed;
			}
			return _detailWindow;
		}

		/// <summary>
		/// Clearing the field makes the next click create a new window.
		/// </summary>
		private void _detailWindow_Closed(object sender, EventArgs e)
		{
			_detailWindow = null;
		}
	}


	/// <summary>
	/// Scroll state in column pages, shared with the scroll bar through bindings.
	/// </summary>
	public class ScrollBarManger : DependencyObject, INotifyPropertyChanged
	{

		private double _value;

		public double value
		{
			get
			{
				return _value;
			}
			set
			{
				// Clamps to the range 0 to maximum, where maximum already has the viewport
				// subtracted.
				_value = Math.Max(0, Math.Min(value, maximum));
				OnPropertyChanged("value");
			}
		}

		private double _maximum;

		private double _viewportSize;

		public double ViewportSize
		{
			get { return _viewportSize; }
			set
			{
				_viewportSize = value;
				// Reassigning value re-clamps it against the new range.
				this.value = this.value;
				OnPropertyChanged("ViewportSize");
				OnPropertyChanged("maximum");
				OnPropertyChanged("visibility");
				OnPropertyChanged("value");
			}
		}

		public double maximum
		{
			get
			{
				// The raw page count minus the visible columns, never negative. With 5 pages and 2
				// columns, value runs from 0 to 3.
				return Math.Max(_maximum - ViewportSize, 0);
			}
			set
			{
				_maximum = value;
				this.value = this.value;
				OnPropertyChanged("maximum");
				OnPropertyChanged("visibility");
				OnPropertyChanged("value");
			}
		}

		/// <summary>
		/// The page count as set, without the viewport subtracted.
		/// </summary>
		public int actual_maximum
		{
			get { return (int)_maximum; }
		}

		/// <summary>
		/// Returns how far the value really moved after clamping. From 2 with maximum 3, next(5)
		/// stops at 3 and returns 1.
		/// </summary>
		public int next(int v)
		{
			double old_value = value;
			value += v;
			return (int)(value - old_value);
		}

		public int prior(int v)
		{
			double old_value = value;
			value -= v;
			return (int)(value - old_value);
		}

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Latest sell and buy levels. It raises UpdateUIChanged for a first reply and
	/// UpdateUIPushChanged for later data.
	/// </summary>
	public class ThousandMarketCaches
	{
		private object _syc = new object();

		private List<LevelInfo> _SellData = new List<LevelInfo>();
		/// <summary>
		/// The lock covers only reading or swapping the list reference; callers keep using the
		/// returned list after the lock is released.
		/// </summary>
		public List<LevelInfo> SellData
		{
			get
			{
				lock (_syc)
				{
					return _SellData;
				}
			}
			set
			{
				lock (_syc)
				{
					_SellData = value;
				}
			}
		}

		private List<LevelInfo> _BuyData = new List<LevelInfo>();
		public List<LevelInfo> BuyData
		{
			get
			{
				lock (_syc)
				{
					return _BuyData;
				}
			}
			set
			{
				lock (_syc)
				{
					_BuyData = value;
				}
			}
		}


		public delegate void UpdateUI();

		public UpdateUI UpdateUIChanged;

		public delegate void pushUpdateUI();
		/// <summary>
		/// Clears the previous lists in place, then takes the reply's lists by reference. The event
		/// fires while the lock is still held.
		/// </summary>
		public void OnCacheReply(QueryThousandQuoteRes data)
		{
			lock (_syc)
			{
				ClearData();
				_SellData = data.vSellLevelInfo;
				_BuyData = data.vBuyLevelInfo;
				UpdateUIChanged?.Invoke();
			}
		}

		public pushUpdateUI UpdateUIPushChanged;
		public void OnCachePush(QueryThousandQuoteRes data)
		{
			lock (_syc)
			{
				ClearData();
				_SellData = data.vSellLevelInfo;
				_BuyData = data.vBuyLevelInfo;
				UpdateUIPushChanged?.Invoke();
			}
		}

		/// <summary>
		/// Empties the current lists in place without swapping them, so any holder of these list
		/// references sees them empty.
		/// </summary>
		public void ClearData()
		{
			_SellData.Clear();
			_BuyData.Clear();
		}
	}
}
