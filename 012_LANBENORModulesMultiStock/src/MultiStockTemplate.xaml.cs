/*
 * A radio-button tile that shows one security's k-line chart and raises selection, navigation and
 * portfolio actions for it. SetValue stores the security and the list it came from, and the click,
 * double-click and right-click handlers read that stored state. A single click reports the
 * security code through StockSelected. A double-click sends the security and its list to the
 * individual-share module through CrosslinkManager. Each right-click rebuilds a context menu whose
 * items add or remove the security from the self-selected list, copy it into a custom group, or
 * add it to the own plate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.MultiStock
{
    /// <summary>
    /// MultiStockTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class MultiStockTemplate : RadioButton
    {
        /// <summary>
        /// Security shown by this tile. It stays null until SetValue gets a non-null model and
        /// list, and the handlers below check it before using it.
        /// </summary>
        private MQuote _stockInfo;
        private List<MQuote> _quotes;

        /// <summary>
        /// 本格所示证券所在的列表
        /// </summary>
        public List<MQuote> mQuotes => _quotes;

        /// <summary>
        /// Public delegate field, invoked on every visible click with the shown code, or with an
        /// empty string when no security is set.
        /// </summary>
        public Action<string> StockSelected;

        static MultiStockTemplate()
        {
            // The menu texts this tile looks up in the application's resources are merged there
            // once, before any tile opens its menu.
            Application.Current?.Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(new Uri("/LANBENOR.Modules.MultiStock;component/src/Themes/Generic.xaml", UriKind.Relative)));
        }

        public MultiStockTemplate()
        {
            InitializeComponent();
        }

        #region function

        /// <summary>
        /// Needs both model and lists. If either is null, the chart is only hidden and the earlier
        /// _stockInfo and _quotes are kept, so the double-click handler also checks the chart's
        /// Visibility.
        /// </summary>
        public void SetValue(MQuote model, List<MQuote> lists, E_K_LINE_TYPE lineType = E_K_LINE_TYPE.MaxValue, bool isFirstStock = false)
        {
            if (model != null && lists != null)
            {
                if (kLineChart.Visibility != Visibility.Visible)
                {
                    kLineChart.Visibility = Visibility.Visible;
                }

                _stockInfo = model;
                _quotes = lists;
                kLineChart.LineType = lineType;
                kLineChart.ShowPopup = false;
                // The chart always gets a non-null base snapshot, holding at least the code. This
                // writes the new snapshot back into the caller's model.
                if (model.Snapshot == null)
                    model.Snapshot = new SecQuote() { sDtSecCode = model.SecCode };
                kLineChart.BaseStockInfo = model.Snapshot;
                // The tile is checked at once, but focus is deferred to Render priority.
                // OnGotKeyboardFocus then sets IsChecked to true again.
                if (isFirstStock)
                {
                    this.IsChecked = true;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.Focus();
                        }), System.Windows.Threading.DispatcherPriority.Render);
                }
            }
            else
            {
                kLineChart.Visibility = Visibility.Hidden;
            }
        }

        #endregion

        #region 事件
        private void templatebtn_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (kLineChart.Visibility == Visibility.Visible && _stockInfo != null && this._quotes != null)
                CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(_stockInfo, SenderType.DOUBLECLICK, this._quotes));
        }

        /// <summary>
        /// IsChecked is cleared here and set again in OnGotKeyboardFocus. A tile that is already
        /// checked therefore goes false then true, which raises Unchecked and then Checked on each
        /// focus gain.
        /// </summary>
        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnPreviewGotKeyboardFocus(e);
            this.IsChecked = false;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            this.IsChecked = true;
        }

        /// <summary>
        /// True only for an entry in the self-selected list with the same code and isDel false, so
        /// entries marked deleted count as absent.
        /// </summary>
        private bool CheckStockIsSelected(string stockid)
        {
            var temp = DataCenterContext.Get<IBaseData>().SelfSelectedStock;
            var model = temp.vProSecInfo.Find(p => p.sDtSecCode == stockid && !p.isDel);
            return model != null;
        }

        /// <summary>
        /// The tile is checked even when it holds no security, but no menu is built in that case.
        /// The event is marked handled in both cases.
        /// </summary>
        private void MultiStockTemplate_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.IsChecked = true;
            if (_stockInfo == null)
            {
                return;
            }
            // The menu is built only on the first click of a sequence. It is rebuilt each time, so
            // the add/remove header matches the list at that moment.
            if (e.ClickCount == 1)
            {
                var contextmenu = new ContextMenu();
                var addstockmenu = new MenuItem();
                if (CheckStockIsSelected(_stockInfo.SecCode))
                {
                    addstockmenu.Header = Application.Current.FindResource("RemoveSelfStockMenuHeader");
                }
                else
                {
                    addstockmenu.Header = Application.Current.FindResource("AddSelfStockMenuHeader");
                }
                addstockmenu.Click += removeAddSelfStockMenu;
                contextmenu.Items.Add(addstockmenu);
                var copyto = new MenuItem();
                copyto.Header = Application.Current.FindResource("CopyStockToMenuHeader");
                CreateAddGroupStockMenu(copyto);
                contextmenu.Items.Add(copyto);
                var ownplate = new MenuItem();
                ownplate.Header = Application.Current.FindResource("AddStockToOwnPlateMenuHeader");
                ownplate.Click += AddStockToOwnPlate;
                contextmenu.Items.Add(ownplate);
                this.ContextMenu = contextmenu;
            }
            e.Handled = true;
        }

        /// <summary>
        /// 从自选股删除或添加股票
        /// </summary>
        private void removeAddSelfStockMenu(object sender, RoutedEventArgs e)
        {
            // The request uses an empty group id. The limit check below passes the same empty id,
            // where AddGroupStock passes a real one.
            var Info = new GroupInfo(string.Empty);
            if (Info.vProSecInfo == null) Info.vProSecInfo = new List<ProSecInfo>();
            var quoteinfo = new ProSecInfo();
            quoteinfo.sDtSecCode = _stockInfo.SecCode;
            Info.vProSecInfo.Add(quoteinfo);
            //如果股票已经存在自选股则删除,不存在则添加
            if (CheckStockIsSelected(_stockInfo.SecCode))
            {
                DataCenterContext.Get<IPortfolioService>().DelPortfolio(Info);
            }
            else
            {
                var list = new List<string>() { _stockInfo.SecCode };
                // Only adding is limit-checked. When CheckAmount fails, a message goes to the main
                // window and nothing is added.
                if (!DataCenterContext.Get<IBaseData>().CheckAmount(string.Empty, list))
                {
                    var yesorno = new MsgTipInfo()
                    {
                        Msg = (string)Application.Current.FindResource("AddSelfStockBeyondLimit"),
                        ShowType = ShowTypeEnum.NORMALWINDOW,
                        TipType = TipTypeEnum.NONETYPE
                    };
                    CrosslinkManager.Instance.Send(ModuleIdEnum.MainWindow, yesorno);
                    return;
                }
                DataCenterContext.Get<IPortfolioService>().AddPortfolio(Info);
            }
        }

        /// <summary>
        /// 动态创建添加至群组右键菜单
        /// </summary>
        /// <param name="copyto"></param>
        private void CreateAddGroupStockMenu(MenuItem copyto)
        {
            // Only custom groups not marked deleted are listed, highest iGrpOrder first, so orders
            // 1, 3, 2 give menu items in the order 3, 2, 1. A null vGroupInfo makes lists null and
            // adds no items.
            var lists = DataCenterContext.Get<IBaseData>().SelfSelectedStock.vGroupInfo?.Where(p => P_GROUP.ZiDinYi == (P_GROUP)p.iGrpId && !p.isDel).OrderByDescending(p => p.iGrpOrder).ToList();
            lists?.ForEach(g =>
            {
                var addgroup = new MenuItem();
                addgroup.Header = g.sDtGrpName;
                addgroup.Tag = g.sDtGrpId;
                addgroup.Click += AddGroupStock;
                copyto.Items.Add(addgroup);
            });
            // With no groups, the "copy to" item stays in the menu but is disabled.
            if (copyto.Items.Count == 0)
            {
                copyto.IsEnabled = false;
            }
        }

        private void AddGroupStock(object sender, RoutedEventArgs e)
        {
            var s = sender as MenuItem;
            // Tag holds the group id set in CreateAddGroupStockMenu. An item with no Tag, or a
            // tile with no security, does nothing.
            var groupid = s.Tag?.ToString();
            if (groupid != null && _stockInfo != null)
            {
                var stocks = new List<string>() { _stockInfo.SecCode };
                if (!DataCenterContext.Get<IBaseData>().CheckAmount(groupid, stocks))
                {
                    var yesorno = new MsgTipInfo()
                    {
                        Msg = (string)Application.Current.FindResource("AddSelfStockBeyondLimit"),
                        ShowType = ShowTypeEnum.NORMALWINDOW,
                        TipType = TipTypeEnum.NONETYPE
                    };
                    CrosslinkManager.Instance.Send(ModuleIdEnum.MainWindow, yesorno);
                    return;
                }
                // The limit is checked for this group before the request is built, and only the
                // one code is sent.
                var Info = new GroupInfo(groupid);
                if (Info.vProSecInfo == null) Info.vProSecInfo = new List<ProSecInfo>();
                var quoteinfo = new ProSecInfo();
                quoteinfo.sDtSecCode = _stockInfo.SecCode;
                Info.vProSecInfo.Add(quoteinfo);
                DataCenterContext.Get<IPortfolioService>().AddPortfolio(Info);
            }
        }

        /// <summary>
        /// 添加至板块盯盘
        /// </summary>
        private void AddStockToOwnPlate(object sender, RoutedEventArgs e)
        {
            // Only the stored snapshot is passed on, wrapped in a new MQuote, together with the
            // flag true.
            QuoteEventArgs quote = new QuoteEventArgs();
            quote.QuoteSnapshot = new MQuote();
            quote.QuoteSnapshot.Snapshot = this._stockInfo.Snapshot;
            OwnPlate.UpdateOwnPlate(quote, true);
        }

        private void MultiStockTemplate_Click(object sender, RoutedEventArgs e)
        {
            // Clicks on a hidden tile do not raise StockSelected.
            if (!this.IsVisible)
            {
                return;
            }
            var code = string.Empty;
            if (this._stockInfo != null)
            {
                code = _stockInfo.SecCode;
            }

            StockSelected?.Invoke(code);
        }

        #endregion

    }
}
