/*
 * Shows two lists of plates, rising and falling, each with its first two stocks, plus a second
 * view listing the plates a security belongs to. SetData builds master lists from a speed
 * response, and UpdateStockInfo clones them into the bound collections, marking the plate under
 * the mouse and its stocks on the clone only. The Border mouse handlers keep the hover state in
 * three fields, rebuild the lists through UpdateStockInfo and raise this control's MouseEnter and
 * MouseLeave routed events with the plate. SetOwnerPlate and Resume switch between the default
 * grid and the related tab, and clicks send a code to the IndividualShare module.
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
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// PlateListBox.xaml 的交互逻辑
    /// </summary>
    public partial class PlateListBox : UserControl
    {
        /// <summary>
        /// Bound collections for the rising, falling, owner-plate and related-stock lists; they are
        /// created once in the constructor and refilled in place.
        /// </summary>
        private ObservableCollection<PlateListModel> _dataSourceUp;
        private ObservableCollection<PlateListModel> _dataSourceDown;
        private ObservableCollection<PlateListModel> _dataSourceOwner;
        private ObservableCollection<PlateListModel> _dataSourceRelateStock;
        /// <summary>
        /// Hover state: _isMouseEnter, _currentMouseOverIndex and _currentModel are set together on
        /// enter and reset together on leave, with -1 meaning no plate is hovered; UpdateStockInfo
        /// highlights only when all three are set.
        /// </summary>
        private bool _isMouseEnter = false;
        private int _currentMouseOverIndex = -1;
        private PlateListModel _currentModel;
        /// <summary>
        /// Master lists from the last SetData call. UpdateStockInfo never edits them; it clones
        /// them so hover colors stay off the masters and each rebuild starts from unmarked data.
        /// </summary>
        private readonly List<PlateListModel> _rosingSource = new List<PlateListModel>();
        private readonly List<PlateListModel> _downSource = new List<PlateListModel>();
        /// <summary>
        /// Brush given to the stocks of the hovered plate in UpdateStockInfo.
        /// </summary>
        public static SolidColorBrush whiteColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CC0600"));

        /// <summary>
        /// Both events bubble and carry the plate model (null on leave) in GenericRoutedEventArgs;
        /// the public MouseEnter and MouseLeave events below share the names of UIElement's mouse
        /// events and hide them on a PlateListBox reference.
        /// </summary>
        public static readonly RoutedEvent OnMouseEnterEvent = EventManager.RegisterRoutedEvent("MouseEnter", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(PlateListBox));
        public static readonly RoutedEvent OnMouseLeaveEvent = EventManager.RegisterRoutedEvent("MouseLeave", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(PlateListBox));

        public PlateListBox()
        {
            InitializeComponent();

            // The collections exist before DataContext is set, so the XAML bindings find them on
            // first evaluation.
            DataSourceUp = new ObservableCollection<PlateListModel>();
            DataSourceDown = new ObservableCollection<PlateListModel>();
            DataSourceOwner = new ObservableCollection<PlateListModel>();
            DataSourceRelateStock = new ObservableCollection<PlateListModel>();

            // Binds the XAML to this control's own properties.
            this.DataContext = this;

            // Only the up and down list boxes forward wheel input; see AddMouseWheelEvent.
            AddMouseWheelEvent(aliboxUp);
            AddMouseWheelEvent(aliboxDown);
        }

        /// <summary>
        /// The setters raise no change notice, so replacing a collection after construction leaves
        /// bindings on the old one; the code here changes contents with UpdateEx or Clear instead.
        /// </summary>
        public ObservableCollection<PlateListModel> DataSourceUp
        {
            get { return _dataSourceUp; }
            set
            {
                _dataSourceUp = value;
            }
        }

        public ObservableCollection<PlateListModel> DataSourceDown
        {
            get { return _dataSourceDown; }
            set
            {
                _dataSourceDown = value;
            }
        }

        public ObservableCollection<PlateListModel> DataSourceOwner
        {
            get { return _dataSourceOwner; }
            set
            {
                _dataSourceOwner = value;
            }
        }

        public ObservableCollection<PlateListModel> DataSourceRelateStock
        {
            get { return _dataSourceRelateStock; }
            set
            {
                _dataSourceRelateStock = value;
            }
        }

        /// <summary>
        /// Re-raises an unhandled preview wheel turn as a MouseWheel event from the element itself,
        /// which bubbles to its ancestors so an enclosing scroll area still scrolls while the
        /// pointer is over the list box.
        /// </summary>
        private void AddMouseWheelEvent(FrameworkElement e)
        {
            e.PreviewMouseWheel += (p, q) =>
            {
                if (!q.Handled)
                {
                    e.RaiseEvent(new MouseWheelEventArgs(q.MouseDevice, q.Timestamp, q.Delta)
                    {
                        RoutedEvent = MouseWheelEvent
                    });
                }
            };
        }

        /// <summary>
        /// Clicking a plate name sends its plate code, as SecCode, to the IndividualShare module.
        /// </summary>
        private void plateName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is TextBlock data)
            {
                if (data.DataContext is PlateListModel model)
                {
                    CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(new MQuote { SecCode = model.PlateCode }, SenderType.System));
                }
            }
        }

        /// <summary>
        /// Records the hovered plate and finds its index by PlateName in the displayed list picked
        /// by SourceType; any value other than "Up" searches the down list. A duplicate name gives
        /// the first match and a missing one gives -1, which UpdateStockInfo treats as no hover.
        /// </summary>
        private void btnUp_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is Border data)
            {
                if (data.DataContext is PlateListModel model)
                {
                    _currentModel = model;
                    _isMouseEnter = true;

                    if (model.SourceType == "Up")
                    {
                        _currentMouseOverIndex = DataSourceUp.ToList().FindIndex(element => element.PlateName == model.PlateName);
                    }
                    else
                    {
                        _currentMouseOverIndex = DataSourceDown.ToList().FindIndex(element => element.PlateName == model.PlateName);
                    }

                    // Colors the border at once; UpdateStockInfo then rebuilds both lists with the
                    // same color on the hovered clone.
                    data.Background = model.PlateColor;

                    UpdateStockInfo();

                    RaiseMouseEnterEvent(new GenericRoutedEventArgs<object>(model, OnMouseEnterEvent));
                }
            }
        }

        /// <summary>
        /// Restores the hover when the pointer is over a plate but all hover fields are in their
        /// reset state, as after btnUp_MouseLeave, without a new MouseEnter; otherwise it does
        /// nothing, so ordinary movement triggers no rebuild.
        /// </summary>
        private void btnUp_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is Border data && data.IsMouseOver)
            {
                if (data.DataContext is PlateListModel model)
                {
                    if (_currentModel == null && !_isMouseEnter && _currentMouseOverIndex == -1)
                    {
                        _currentModel = model;
                        _isMouseEnter = true;

                        if (model.SourceType == "Up")
                        {
                            _currentMouseOverIndex = DataSourceUp.ToList().FindIndex(element => element.PlateName == model.PlateName);
                        }
                        else
                        {
                            _currentMouseOverIndex = DataSourceDown.ToList().FindIndex(element => element.PlateName == model.PlateName);
                        }

                        data.Background = model.PlateColor;

                        UpdateStockInfo();

                        RaiseMouseEnterEvent(new GenericRoutedEventArgs<object>(model, OnMouseEnterEvent));
                    }
                }
            }
        }

        /// <summary>
        /// Clears all three hover fields before UpdateStockInfo so the rebuild carries no
        /// highlight, puts back the fixed background brush, and raises MouseLeave with a null
        /// payload.
        /// </summary>
        private void btnUp_MouseLeave(object sender, MouseEventArgs e)
        {
            _isMouseEnter = false;
            _currentMouseOverIndex = -1;
            _currentModel = null;
            if (sender is Border data)
            {
                data.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#1C1F22"));
            }

            UpdateStockInfo();

            RaiseMouseLeaveEvent(new GenericRoutedEventArgs<object>(null, OnMouseLeaveEvent));
        }

        /// <summary>
        /// Handlers receive the hovered plate from the enter and move handlers and from
        /// ChangeCurrentSlelctColor.
        /// </summary>
        public event GenericRoutedEventHandler<object> MouseEnter
        {
            add { AddHandler(OnMouseEnterEvent, value); }
            remove { RemoveHandler(OnMouseEnterEvent, value); }
        }
        private void RaiseMouseEnterEvent(GenericRoutedEventArgs<object> e)
        {
            RaiseEvent(e);
        }
        public event GenericRoutedEventHandler<object> MouseLeave
        {
            add { AddHandler(OnMouseLeaveEvent, value); }
            remove { RemoveHandler(OnMouseLeaveEvent, value); }
        }
        private void RaiseMouseLeaveEvent(GenericRoutedEventArgs<object> e)
        {
            RaiseEvent(e);
        }

        /// <summary>
        /// Replaces both master lists from a speed response. An absent or empty side leaves its
        /// list empty, so the matching display list is empty after UpdateStockInfo. Hover state is
        /// kept, so a plate still under the mouse stays highlighted by index.
        /// </summary>
        public void SetData(PCPlateSpeedDetailRsp result)
        {
            _rosingSource?.Clear();
            _downSource?.Clear();

            List<PCPlateSpeedInfo> up = result.vPCPlateUpSpeedInfo;
            List<PCPlateSpeedInfo> down = result.vPCPlateDownSpeedInfo;

            if (up != null && up.Count > 0)
            {
                SetPlateList(up, _rosingSource, "Up");
            }
            if (down != null && down.Count > 0)
            {
                SetPlateList(down, _downSource, "Down");
            }

            UpdateStockInfo();
        }

        /// <summary>
        /// 如果当前在线端存在已鼠标移上的模块则更新涨跌，没有则重置
        /// </summary>
        private void UpdateStockInfo()
        {
            // Works on clones so the hover color and stock changes below never reach the master
            // lists; a later call without hover therefore shows the plain data again.
            List<PlateListModel> up = new List<PlateListModel>();
            _rosingSource.ForEach(p => up.Add(p.Clone(p)));
            List<PlateListModel> down = new List<PlateListModel>();
            _downSource.ForEach(p => down.Add(p.Clone(p)));
            if (_currentMouseOverIndex != -1 && _isMouseEnter && _currentModel != null)
            {
                if (_currentModel.SourceType == "Up")
                {
                    // The stored index points into the list shown before this rebuild, and a new
                    // SetData may shorten that list; then no plate is highlighted. Example: hover
                    // index 5 with 3 new rising plates skips this block.
                    if (_currentMouseOverIndex <= up.Count - 1)
                    {
                        up[_currentMouseOverIndex].PlateColor = _currentModel.PlateColor;

                        // Every stock of the hovered plate gets whiteColor and an image key from
                        // the sign in Change: "-1.5%" gives "stocksDown" and "+2%" gives
                        // "stocksUp". These keys differ from the "stockDown"/"stockUp" set in
                        // SetPlateList.
                        foreach (var item in up[_currentMouseOverIndex].StockS)
                        {
                            item.StockColor = whiteColor;
                            item.ImageKey = item.Change.Contains('-') ? "stocksDown" : "stocksUp";
                        }
                        // After a refresh the index may hold a different plate or different
                        // stocks; ChangeCurrentSlelctColor notifies listeners in that case.
                        ChangeCurrentSlelctColor(_currentModel, up[_currentMouseOverIndex]);
                    }
                }
                else
                {
                    if (_currentMouseOverIndex <= down.Count - 1)
                    {
                        down[_currentMouseOverIndex].PlateColor = _currentModel.PlateColor;

                        foreach (var item in down[_currentMouseOverIndex].StockS)
                        {
                            item.StockColor = whiteColor;
                            item.ImageKey = item.Change.Contains('-') ? "stocksDown" : "stocksUp";
                        }
                        ChangeCurrentSlelctColor(_currentModel, down[_currentMouseOverIndex]);
                    }
                }
            }

            // UpdateEx is called on every run, so an empty master list also empties the display.
            DataSourceUp.UpdateEx(up);
            DataSourceDown.UpdateEx(down);
        }

        /// <summary>
        /// Raises MouseEnter again with the plate now at the hovered index when its name differs
        /// from the hovered model, or when any of its stocks is not found in the hovered model's
        /// StockS by Contains; otherwise it raises nothing. At most one event is raised per call.
        /// </summary>
        private void ChangeCurrentSlelctColor(PlateListModel target, PlateListModel current)
        {
            #region 目的鼠标离开之类的动作
            if (target.PlateName != current.PlateName)
            {
                RaiseMouseEnterEvent(new GenericRoutedEventArgs<object>(current, OnMouseEnterEvent));
                return;
            }

            if (current.StockS != null)
            {
                if (current.StockS.Count > 0)
                {
                    foreach (var item in current.StockS)
                    {
                        if (!target.StockS.Contains(item))
                        {
                            RaiseMouseEnterEvent(new GenericRoutedEventArgs<object>(current, OnMouseEnterEvent));
                            return;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns each speed entry into a PlateListModel tagged with sourceType and appends it to
        /// li; li is not cleared here, so callers clear it first, as SetData does.
        /// </summary>
        private void SetPlateList(List<PCPlateSpeedInfo> up, List<PlateListModel> li, string sourceType)
        {
            PlateListModel model;
            foreach (var item in up)
            {
                model = new PlateListModel { PlateCode = item.sPlateCode, PlateName = item.sPlateName, SourceType = sourceType };
                // Percent change from the previous close, rounded to two places; a zero previous
                // close gives 0 instead of dividing. Example: fNow 10.5 and fPreClose 10 give 5,
                // colored upColor; a zero change gives normalColor.
                var change = item.fPreClose == 0 ? 0 : Math.Round((double)((item.fNow - item.fPreClose) / item.fPreClose * 100), 2);
                if (item.fPreClose == 0 || change == 0)
                {
                    model.PlateColor = ConvertConst.normalColor;
                }
                else
                {
                    model.PlateColor = change < 0 ? ConvertConst.downColor : ConvertConst.upColor;
                }
                var sli = new List<Stocks>();
                var codeSpeedInfos = item.vCodeSpeedInfo;
                if (codeSpeedInfos != null)
                {
                    if (codeSpeedInfos.Count > 0)
                    {
                        // AllStocks keeps a copy of every stock; only the first two go into StockS
                        // for display.
                        model.AllStocks = new List<CodeSpeedInfo>(item.vCodeSpeedInfo);
                        if (codeSpeedInfos.Count > 2)
                        {
                            codeSpeedInfos = codeSpeedInfos.Take(2).ToList();
                        }
                        foreach (var ii in codeSpeedInfos)
                        {
                            Stocks s = new Stocks { StockCode = ii.sSecCode, StockName = ii.sSecName };

                            // f5MinRisingSpeed is a fraction shown as a percent with up to five
                            // decimals: 0.0123 gives "+1.23%" and -0.005 gives "-0.5%". Zero falls
                            // in this branch, giving "0%" with downColor.
                            if (ii.f5MinRisingSpeed <= 0)
                            {
                                s.Change = (ii.f5MinRisingSpeed * 100).ToString("0.#####") + "%";
                                s.StockColor = ConvertConst.downColor;
                                s.ImageKey = "stockDown";
                            }
                            else
                            {
                                s.Change = "+" + (ii.f5MinRisingSpeed * 100).ToString("0.#####") + "%";
                                s.StockColor = ConvertConst.upColor;
                                s.ImageKey = "stockUp";
                            }

                            sli.Add(s);
                        }
                    }
                }

                // StockS is never null after this; a plate with no stock data gets an empty list.
                model.StockS = sli;
                li.Add(model);
            }
        }

        /// <summary>
        /// Empties only the displayed lists; the master lists stay, so the next UpdateStockInfo
        /// call, such as on a hover change, fills them again.
        /// </summary>
        public void ClearData()
        {
            DataSourceUp?.Clear();
            DataSourceDown?.Clear();
        }

        /// <summary>
        /// 设置所属的板块
        /// </summary>
        /// <param name="info"></param>
        public void SetOwnerPlate(UnusualDetailInfo info)
        {
            // Hides the default lists and shows the related tab; Resume reverses this.
            gridDefault.Visibility = Visibility.Collapsed;
            tabcRelate.Visibility = Visibility.Visible;
            List<PlateListModel> li = new List<PlateListModel>();
            PlateListModel model;
            foreach (var item in info.vUnusualPlateInfo)
            {
                model = new PlateListModel { PlateCode = item.sSecCode, PlateName = item.sSecName };
                // Same change formula and coloring as SetPlateList. PlateChange text: 5 gives
                // "+5", -1.23 gives "-1.23" and 0 gives "+0".
                var change = item.fPreClose == 0 ? 0 : Math.Round((double)((item.fNow - item.fPreClose) / item.fPreClose * 100), 2);
                if (item.fPreClose == 0 || change == 0)
                {
                    model.PlateColor = ConvertConst.normalColor;
                }
                else
                {
                    model.PlateColor = change < 0 ? ConvertConst.downColor : ConvertConst.upColor;
                }
                model.PlateChange = change < 0 ? change.ToString("0.##") : "+" + change.ToString("0.##");
                li.Add(model);
            }

            DataSourceOwner.UpdateEx(li);
            // gdRelateStock is shown only when there are no owner plates.
            gdRelateStock.Visibility = DataSourceOwner.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

            tiRelate.Header = $"所属板块 ({DataSourceOwner.Count})";

            MarketRelateStockReq marketRelateStockReq = new MarketRelateStockReq
            {
                vDtSecCode = new List<string> { info.sSecCode }
            };


            // Asks for stocks related to the security's own code. The callback acts only on a
            // non-null reply with ErrorCode 0, matching each owner plate by code against
            // sDtSecCode and filling StockS on fresh copies of the plates in li1.
            DataCenterContext.Get<IStatInfoService>().GetMarketRelateStock(marketRelateStockReq, p =>
            {
                if (p != null && p.ErrorCode == 0)
                {
                    List<PlateListModel> li1 = new List<PlateListModel>();
                    li.ForEach(q => { li1.Add(new PlateListModel { PlateName = q.PlateName, PlateCode = q.PlateCode }); });

                    // This version answers per code: each pair is a plate code with its related stocks.
                    List<MarketRelateStockPair> _vGetMarketRelateStockInfo = p.Data?.vRelate;

                    if (_vGetMarketRelateStockInfo != null)
                    {
                        foreach (var item in li1)
                        {
                            var q = _vGetMarketRelateStockInfo.Find(t => t.sDtSecCode == item.PlateCode);
                            if (q?.vRelate != null)
                            {
                                item.StockS = new List<Stocks>();
                                q.vRelate.ForEach(t =>
                                {
                                    item.StockS.Add(new Stocks { StockCode = t.sDtSecCode, StockName = t.sSecName });
                                });
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 恢复为默认板块显示状态
        /// </summary>
        public void Resume()
        {
            // Clears the owner and related collections and shows the default lists again; the up
            // and down lists are left as they are.
            DataSourceRelateStock?.Clear();
            DataSourceOwner?.Clear();
            gridDefault.Visibility = Visibility.Visible;
            tabcRelate.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Clicking a plate border sends its plate code to IndividualShare;
        /// stock_MouseLeftButtonDown does the same with a stock code.
        /// </summary>
        private void btnUpStock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Border data)
            {
                if (data.DataContext is PlateListModel model)
                {
                    CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(new MQuote(model.PlateCode), SenderType.System));
                }
            }
        }

        private void stock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Border data)
            {
                if (data.DataContext is Stocks model)
                {
                    CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(new MQuote(model.StockCode), SenderType.System));
                }
            }
        }

        /// <summary>
        /// Bolds only TextBlocks that are direct children of the border's StackPanel;
        /// border_MouseLeave sets them back to Regular.
        /// </summary>
        private void border_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is Border data)
            {
                if (data.Child is StackPanel child)
                {
                    foreach (var item in child.Children)
                    {
                        if (item is TextBlock a)
                        {
                            a.FontWeight = System.Windows.FontWeights.Bold;
                        }
                    }
                }
            }
        }

        private void border_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender is Border data)
            {
                if (data.Child is StackPanel child)
                {
                    foreach (var item in child.Children)
                    {
                        if (item is TextBlock a)
                        {
                            a.FontWeight = System.Windows.FontWeights.Regular;
                        }
                    }
                }
            }
        }
    }
}
