/*
 * Shows one self-selected stock group in a quote grid, with a title, a stock count and an average
 * percentage change. InitData fills the grid and the shared state (Guid, _MQuotes), starts the
 * timer when there are stocks, and attaches the context menu. Each timer tick requests quotes for
 * every code in _MQuotes, and RRecvSortFall1 averages their change on the dispatcher. Context menu
 * entries send the grid's current selection to the portfolio service to add, remove, clear or
 * reorder stocks. The constructor subscribes RefreshGroup to SelfStockUpdated, so DisposeTimer
 * must be called to unhook it and stop the timer.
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
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.SelfSelectedStock
{
    /// <summary>
    /// PlateTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class PlateTemplate : UserControl
    {
        /// <summary>
        /// Created in the constructor with TimerPlateQuote as its callback but not started there;
        /// InitData and RefreshGroup start it only when the group has stocks, and DisposeTimer
        /// aborts it.
        /// </summary>
        private TimerThread _Timer;
        /// <summary>
        /// Guard flag for TimerPlateQuote: 0 when idle and 1 while a request is being built and
        /// sent, switched with Interlocked so an overlapping tick skips its work instead of sending
        /// twice.
        /// </summary>
        private int _timerExchange;

        /// <summary>
        /// 板块点击
        /// </summary>
        public EventHandler<QuoteEventArgs> Selected;
        /// <summary>
        /// Codes the timer asks quotes for: a copy of the list given to InitData, replaced by the
        /// grid's items after each RefreshGroup.
        /// </summary>
        private List<MQuote> _MQuotes = null;
        private List<ProSecInfo> _AllSelfSelectStockPool;
        /// <summary>
        /// Group id for this control; InitData sets it to string.Empty for the main group.
        /// </summary>
        private string _Guid = null;

        /// <summary>
        /// 全部股票集合
        /// </summary>
        public List<ProSecInfo> AllSelfSelectStockPool
        {
            get { return _AllSelfSelectStockPool; }
            set { _AllSelfSelectStockPool = value; }
        }

        /// <summary>
        /// Compared with the incoming sGroupId in RefreshGroup (null counted as empty), sent as the
        /// group id by the move and clear handlers, and copied to quoteGrid.Tag by InitData.
        /// </summary>
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PlateTemplate()
        {
            this.InitializeComponent();

            // The subscription made here lasts until DisposeTimer removes it, so a discarded
            // control keeps receiving group updates until then.
            _Timer = new TimerThread(60000, TimerPlateQuote, null, null, null);
            var baseData = DataCenterContext.Get<IBaseData>();
            baseData.SelfStockUpdated += RefreshGroup;
        }

        /// <summary>
        /// 添加菜单
        /// </summary>
        public void AddMenu(AIQuoteGrid quoteGrid, bool isMainGroup = true)
        {
            // The menu is looked up inside tblQuickMenu's template, so it can only be wired after
            // the grid applies its template; when that template is null nothing is attached.
            quoteGrid.AppliedTemplate += () => {
                if (quoteGrid.tblQuickMenu.Template != null)
                {
                    quoteGrid.dgQuote.ContextMenu = null;
                    quoteGrid.dgQuote.ContextMenu = (ContextMenu)quoteGrid.tblQuickMenu.Template.FindName("contentQuickMenu", quoteGrid.tblQuickMenu);

                    // The menu calls this back with the list to fill, a flag and the row item, and
                    // BuildContextMenu appends entries to that list.
                    Action<List<ContextMenuParam>, bool, MQuote> callback = BuildContextMenu;
                    ((ContextMenu)quoteGrid.tblQuickMenu.Template.FindName("contentQuickMenu", quoteGrid.tblQuickMenu)).ContextMenuAddParam(callback);
                }
            };
        }

        /// <summary>
        /// Appends entries in this order: a join or remove entry (plus clear when loadFromDatabase
        /// is false), the group submenu, move top, move bottom, multi chart, own plate. When
        /// loadFromDatabase is false and two rows are selected, the first entry is join. With one
        /// row selected whose code is held, not deleted, anywhere in the self-selected pool, it
        /// becomes remove instead.
        /// </summary>
        private void BuildContextMenu(List<ContextMenuParam> contextMenuParamNewList, bool loadFromDatabase, MQuote quoteItem)
        {
            List<MQuote> selectedItems = GetSelectedStockList();

            if (!loadFromDatabase)
            {
                ContextMenuParam contextMenuParamJoin = new ContextMenuParam();
                if (selectedItems?.Count > 1)
                {
                    contextMenuParamJoin.MenuName = ContextMenuAddNameStr.JoinStr;
                    contextMenuParamJoin.Action = ContextMenuAddSelfSelectGroup_Click;
                }
                else
                {
                    // A row item passed by the menu takes precedence over the first selected row.
                    MQuote quoteTemp = selectedItems?.FirstOrDefault();
                    if (quoteItem != null)
                    {
                        quoteTemp = quoteItem;
                    }

                    if (quoteTemp != null && ContainContent(quoteTemp.SecCode))
                    {
                        contextMenuParamJoin.MenuName = ContextMenuAddNameStr.RemoveStr;
                        contextMenuParamJoin.Action = ContextMenuRemove_Click;
                    }
                    else
                    {
                        contextMenuParamJoin.MenuName = ContextMenuAddNameStr.JoinStr;
                        contextMenuParamJoin.Action = ContextMenuAddSelfSelectGroup_Click;
                    }
                }
                contextMenuParamNewList.Add(contextMenuParamJoin);

                ContextMenuParam contextMenuParamClear = new ContextMenuParam();
                contextMenuParamClear.MenuName = ContextMenuAddNameStr.ClearStr;
                contextMenuParamClear.Action = ContextMenuClear_Click;
                contextMenuParamNewList.Add(contextMenuParamClear);
            }
            else
            {
                ContextMenuParam contextMenuParamJoin = new ContextMenuParam();
                contextMenuParamJoin.MenuName = ContextMenuAddNameStr.RemoveStr;
                contextMenuParamJoin.Action = ContextMenuRemove_Click;
                contextMenuParamNewList.Add(contextMenuParamJoin);
            }

            ContextMenuParam contextMenuParamStockGroup = new ContextMenuParam();
            contextMenuParamStockGroup.MenuName = ContextMenuAddNameStr.StockGroupStr;
            GetAllSelfSelectedGroup(contextMenuParamStockGroup);
            // When no group was listed, the submenu is still added but disabled.
            if (!(contextMenuParamStockGroup.Items != null && contextMenuParamStockGroup.Items.Any()))
            {
                contextMenuParamStockGroup.IsEnabled = false;
            }
            contextMenuParamNewList.Add(contextMenuParamStockGroup);

            ContextMenuParam contextMenuParamMoveTop = new ContextMenuParam();
            contextMenuParamMoveTop.MenuName = ContextMenuAddNameStr.MoveTop;
            contextMenuParamMoveTop.Action = ContextMenuMoveTop_Click;
            contextMenuParamNewList.Add(contextMenuParamMoveTop);

            ContextMenuParam contextMenuParamMoveBottom = new ContextMenuParam();
            contextMenuParamMoveBottom.MenuName = ContextMenuAddNameStr.MoveBottom;
            contextMenuParamMoveBottom.Action = ContextMenuMoveBottom_Click;
            contextMenuParamNewList.Add(contextMenuParamMoveBottom);
            // Move top and move bottom are disabled whenever the grid has a sorted column.
            if (quoteGrid.SortedColumn != null)
            {
                contextMenuParamMoveTop.IsEnabled = false;
                contextMenuParamMoveBottom.IsEnabled = false;
            }

            ContextMenuParam contextMenuParamMultiChart = new ContextMenuParam();
            contextMenuParamMultiChart.MenuName = ContextMenuAddNameStr.MultiChartNameStr;
            contextMenuParamMultiChart.Action = ContextMenuChart_Click;
            contextMenuParamNewList.Add(contextMenuParamMultiChart);

            ContextMenuParam contextMenuParamOwnPlate = new ContextMenuParam();
            contextMenuParamOwnPlate.MenuName = ContextMenuAddNameStr.OwnPlateStr;
            contextMenuParamOwnPlate.Action = ContextMenuOwnPlate_Click;
            contextMenuParamNewList.Add(contextMenuParamOwnPlate);
        }

        /// <summary>
        /// The clicked item's Tag holds the target group id set by GetAllSelfSelectedGroup; without
        /// a Tag the id is string.Empty. Every selected code goes into one GroupInfo. If
        /// CheckAmount rejects the codes for that group, a tip is sent to the main window and
        /// nothing is added.
        /// </summary>
        private void ContextMenuAddSelfSelectGroup_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = e.OriginalSource as MenuItem;

            if (menuItem != null)
            {
                List<MQuote> selectStockList = GetSelectedStockList();

                string groupDesc = string.Empty;
                if (menuItem.Tag != null)
                {
                    groupDesc = menuItem.Tag.ToString();
                }

                GroupInfo groupInfo = new GroupInfo(groupDesc);

                // The new GroupInfo may come without a list, so one is created before codes are
                // added; the other handlers do the same.
                if (groupInfo.vProSecInfo == null)
                {
                    groupInfo.vProSecInfo = new List<ProSecInfo>();
                }

                selectStockList?.ForEach(quoteItem =>
                {
                    ProSecInfo selfSelectMarketInfo = new ProSecInfo()
                    {
                        sDtSecCode = quoteItem?.SecCode
                    };

                    groupInfo.vProSecInfo.Add(selfSelectMarketInfo);
                });

                // Null when the selection is null; CheckAmount receives it as is.
                List<string> secList = selectStockList?.Select(t => t.SecCode).ToList();

                if (!DataCenterContext.Get<IBaseData>().CheckAmount(groupDesc, secList))
                {
                    MsgTipInfo msgInfo = new MsgTipInfo()
                    {
                        Msg = ContextMenuAddNameStr.AddGrpStkOverRL,
                        ShowType = ShowTypeEnum.SysTips,
                        TipType = TipTypeEnum.WuChangBiao
                    };
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MainWindow, msgInfo);
                    return;
                }

                DataCenterContext.Get<IPortfolioService>().AddPortfolio(groupInfo);
            }
        }

        private void GetAllSelfSelectedGroup(ContextMenuParam baseMenu)
        {
            // Only groups not flagged deleted whose IsTop is null are listed, newest OrderId first;
            // each item carries its group id in Tag for the add handler.
            var list = DataCenterContext.Get<IBaseData>().SelfSelectedStock.vGroupInfo?.Where(t => t.IsTop == null && !t.isDel).OrderByDescending(t => t.OrderId).ToList();

            // With no group list the submenu gets no items and BuildContextMenu disables it;
            // adding items also needs baseMenu.Items to be non-null.
            if (list == null) return;

            list.ForEach(t =>
            {
                ContextMenuParam contextMenuParamGroupName = new ContextMenuParam();
                contextMenuParamGroupName.MenuName = t.sGroupName;
                contextMenuParamGroupName.Tag = t.sGroupId;
                contextMenuParamGroupName.Action = ContextMenuAddSelfSelectGroup_Click;
                baseMenu.Items.Add(contextMenuParamGroupName);
            });
        }

        /// <summary>
        /// Sends this group's id with IsTop false and the selected codes, in the top-to-bottom
        /// order returned by GetSelectedStockList, to UpdPortfolioSort.
        /// </summary>
        private void ContextMenuMoveBottom_Click(object sender, RoutedEventArgs e)
        {
            GroupInfo groupInfo = new GroupInfo(this.Guid)
            {
                IsTop = false
            };

            List<MQuote> selectStockList = GetSelectedStockList();

            if (groupInfo.vProSecInfo == null)
            {
                groupInfo.vProSecInfo = new List<ProSecInfo>();
            }

            selectStockList?.ForEach(quoteItem =>
            {
                ProSecInfo proSecInfo = new ProSecInfo()
                {
                    sDtSecCode = quoteItem.SecCode
                };

                groupInfo.vProSecInfo.Add(proSecInfo);
            });

            DataCenterContext.Get<IPortfolioService>().UpdPortfolioSort(groupInfo);
        }

        /// <summary>
        /// Same request as move bottom except IsTop is true.
        /// </summary>
        private void ContextMenuMoveTop_Click(object sender, RoutedEventArgs e)
        {
            GroupInfo groupInfo = new GroupInfo(this.Guid)
            {
                IsTop = true
            };

            List<MQuote> selectStockList = GetSelectedStockList();

            if (groupInfo.vProSecInfo == null)
            {
                groupInfo.vProSecInfo = new List<ProSecInfo>();
            }

            selectStockList?.ForEach(quoteItem =>
            {
                ProSecInfo proSecInfo = new ProSecInfo()
                {
                    sDtSecCode = quoteItem.SecCode
                };

                groupInfo.vProSecInfo.Add(proSecInfo);
            });

            DataCenterContext.Get<IPortfolioService>().UpdPortfolioSort(groupInfo);
        }

        /// <summary>
        /// The GroupInfo is built with string.Empty as its group id whatever this.Guid is, unlike
        /// the clear handler, and carries only the selected codes.
        /// </summary>
        private void ContextMenuRemove_Click(object sender, RoutedEventArgs e)
        {
            List<MQuote> selectStockList = GetSelectedStockList();

            GroupInfo groupInfo = new GroupInfo(string.Empty);

            if (groupInfo.vProSecInfo == null)
            {
                groupInfo.vProSecInfo = new List<ProSecInfo>();
            }

            selectStockList?.ForEach(quoteItem =>
            {
                ProSecInfo proSecInfo = new ProSecInfo()
                {
                    sDtSecCode = quoteItem.SecCode
                };

                groupInfo.vProSecInfo.Add(proSecInfo);
            });

            DataCenterContext.Get<IPortfolioService>().DelPortfolio(groupInfo);
        }

        /// <summary>
        /// Deletes only the selected rows, not the whole group. Both the GroupInfo and each entry
        /// carry this.Guid, and null rows are skipped.
        /// </summary>
        private void ContextMenuClear_Click(object sender, RoutedEventArgs e)
        {
            List<MQuote> selectStockList = GetSelectedStockList();

            GroupInfo groupInfo = new GroupInfo(this.Guid);

            if (groupInfo.vProSecInfo == null)
            {
                groupInfo.vProSecInfo = new List<ProSecInfo>();
            }

            selectStockList?.ForEach(quoteItem =>
            {
                if (quoteItem != null)
                {
                    ProSecInfo proSecInfo = new ProSecInfo()
                    {
                        sDtSecCode = quoteItem.SecCode
                    };
                    proSecInfo.guid = this.Guid;

                    groupInfo.vProSecInfo.Add(proSecInfo);
                }
            });

            DataCenterContext.Get<IPortfolioService>().DelPortfolio(groupInfo);
        }

        /// <summary>
        /// Opens the window returned by OwnPlate.GetOwnPlate, owned by the main window, for the
        /// first selected row's snapshot only; with no selection nothing happens.
        /// </summary>
        private void ContextMenuOwnPlate_Click(object sender, RoutedEventArgs e)
        {
            var selectStockList = GetSelectedStockList();

            if (selectStockList != null && selectStockList.Count > 0)
            {
                OwnPlate ownPlate = OwnPlate.GetOwnPlate();
                ownPlate.Owner = WindowControler.MainWindow;
                ownPlate.SecQuote = selectStockList[0].Snapshot;
                ownPlate.Show();
            }
        }

        /// <summary>
        /// The group title names the view. The first selected row is the focus quote, and every row
        /// in the grid forms the list; with no selection nothing is sent.
        /// </summary>
        private void ContextMenuChart_Click(object sender, RoutedEventArgs e)
        {
            var name = titleBlock.Text;

            var selectStockList = GetChartStockLists();
            if (selectStockList.Item1.Count == 0) return;

            MMultiStock multiStock = new MMultiStock()
            {
                Name = name,
                Quote = selectStockList.Item1[0],
                ListQuote = selectStockList.Item2,
                MultiStockType = EMultiStockType.Smart
            };

            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MultiStock, multiStock);
        }

        /// <summary>
        /// Item1 holds the selected rows in SelectedItems order, and Item2 holds every row of
        /// dgQuote's ItemsSource in source order.
        /// </summary>
        private Tuple<List<MQuote>, List<MQuote>> GetChartStockLists()
        {
            var quoteGrid = this.quoteGrid;
            var quoteSelected = quoteGrid.SelectedItems.Cast<MQuote>().ToList();

            var quoteOriginal = quoteGrid.dgQuote.ItemsSource.Cast<MQuote>().ToList();

            return new Tuple<List<MQuote>, List<MQuote>>(quoteSelected, quoteOriginal);
        }

        /// <summary>
        /// Returns the selection in grid order. Only the first and last items are compared. For
        /// example, if the first selected item sits at index 5 and the last at index 2, the whole
        /// list is reversed so it starts with the row at index 2.
        /// </summary>
        private List<MQuote> GetSelectedStockList()
        {
            var quotes = quoteGrid.SelectedItems?.Cast<MQuote>().ToList();

            if (quotes.Count > 1)
            {
                var startIndex = quoteGrid.dgQuote.Items.IndexOf(quotes.FirstOrDefault());
                var endIndex = quoteGrid.dgQuote.Items.IndexOf(quotes.LastOrDefault());
                if (endIndex < startIndex)
                {
                    quotes.Reverse();
                }
            }

            return quotes;
        }

        /// <summary>
        /// 刷新自选股
        /// </summary>
        private void RefreshGroup(CommandEnum optEnum, GroupInfo groupInfo)
        {
            // Acts only when the event's group id, with null counted as empty, equals this Guid,
            // and only when the event carries at least one code. Each code becomes a bare MQuote
            // holding only SecCode, and the grid applies optEnum with them. The count and _MQuotes
            // are then rebuilt from the grid's ItemsSource. The timer is restarted while stocks
            // remain; otherwise NoData is shown in the normal colour.
            AIQuoteGrid groupAIQuoteGrid = null;
            if (groupInfo != null)
            {
                if ((groupInfo.sGroupId ?? string.Empty) == this.Guid)
                {
                    groupAIQuoteGrid = this.quoteGrid;
                }
            }
            List<MQuote> quotes = new List<MQuote>();
            groupInfo?.vProSecInfo?.ForEach(t =>
            {
                MQuote s= new MQuote()
                {
                    SecCode = t.sDtSecCode,
                };
                quotes.Add(s);
            });

            if (quotes.Count > 0 && groupAIQuoteGrid != null)
            {
                groupAIQuoteGrid.Update(quotes, optEnum, groupInfo);

                //移除item后，刷新股票数目
                _MQuotes = groupAIQuoteGrid.dgQuote.ItemsSource?.Cast<MQuote>().ToList();
                countRun.Text = _MQuotes?.Count.ToString();

                //没有自选股股票的提示语
                if (_MQuotes.Count > 0)
                {
                    _Timer.Start();
                }
                else
                {
                    changeBlock.Text = CommonStr.NoData;
                    changeBlock.Foreground = ConvertConst.normalColor;
                }
            }
        }

        /// <summary>
        /// Searches the whole self-selected pool, not only this group, and ignores entries flagged
        /// deleted.
        /// </summary>
        private bool ContainContent(string secCode)
        {
            return (DataCenterContext.Get<IBaseData>().SelfSelectedStock.vProSecInfo.Find(t => t.sDtSecCode == secCode && !t.isDel) != null);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData(List<MQuote> lists, string name, bool isMainGroup, string guid, bool isEmpty = false, bool isSelectedFirst = false)
        {
            // For the main group the guid argument is ignored and Guid becomes string.Empty.
            if (isMainGroup)
            {
                Guid = string.Empty;//分组为空代表主级分组
            }
            else
            {
                Guid = guid;
            }
            quoteGrid.Tag = Guid;

            // A new list is made, so later changes to the caller's list do not change the codes
            // the timer requests.
            _MQuotes = new List<MQuote>(lists);

            titleBlock.Text = name;
            countRun.Text = lists.Count.ToString();

            if (isSelectedFirst)
            {
                quoteGrid.IsDefaultSelected = true;
            }
            else
            {
                quoteGrid.IsDefaultSelected = false;
            }

            quoteGrid.ItemSource = lists;

            //加载所有无效股票快照
            quoteGrid.UpdateNoQuoteSnapData();

            // isEmpty forces NoData even when lists has items, and the timer then stays stopped.
            if (isEmpty || lists.Count == 0)
            {
                changeBlock.Text = CommonStr.NoData;
            }
            else
            {
                _Timer.Start();
            }

            AddMenu(quoteGrid, isMainGroup);

            // The default quote is chosen only when the list is empty. It is queued on the
            // dispatcher at Render priority, so it runs after the current work instead of inside
            // InitData.
            if (isSelectedFirst && lists.Count == 0)
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Render, SelectDefaultQuote);
            }
        }

        /// <summary>
        /// The plain read skips quickly while busy, and CompareExchange makes the claim atomic. The
        /// flag is cleared in finally right after the async call is issued, so it covers building
        /// and sending the request but not the wait for RRecvSortFall1. Exceptions are logged and
        /// the tick ends.
        /// </summary>
        private void TimerPlateQuote()
        {
            if (_timerExchange > 0)
            {
                return;
            }

            if (Interlocked.CompareExchange(ref _timerExchange, 1, 0) == 0)
            {
                try
                {
                    List<string> nfCodes = new List<string>();
                    _MQuotes.ForEach(t =>
                    {
                        nfCodes.Add(t.SecCode);
                    });

                    //请求后台数据
                    NFQuoteportfiliReq ReqPara = new NFQuoteportfiliReq()
                    {
                        vSecCode = nfCodes,
                        eSortField = 14,//14表示涨幅
                        eSortDir = 0,
                        iStartIdx = 0,
                        iWantNum = 0
                    };

                    DataCenterContext.Get<IQuoteService>().GetPCQuotePortfiliSortAsync(ReqPara, QuoteLevel.Auction, RRecvSortFall1);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    Interlocked.Exchange(ref _timerExchange, 0);
                }
            }
        }

        /// <summary>
        /// Failed or empty responses leave the label unchanged, and the label is updated through
        /// the control's Dispatcher. Items with fNow or fPreClose equal to 0 add nothing to the sum
        /// but still count in the divisor. For example, one item going from 10 to 11 (+10%) plus
        /// one with fNow 0 gives 10 / 2 = 5.00%. An average of exactly 0 shows NoData in the normal
        /// colour; a positive one uses the up colour and a negative one the down colour.
        /// </summary>
        private void RRecvSortFall1(Response<NFQuoteSortRsp> rsp)
        {
            if (rsp.Data != null && rsp.ErrorCode == 0)
            {
                this.Dispatcher.BeginInvoke(() =>
                {
                    float nPriceAdd = 0;   //散差和
                    rsp.Data?.vNFQuoteSortDesc?.ForEach(t =>
                    {
                        if (t.fNow == 0 || t.fPreClose == 0)
                        {
                            return;
                        }
                        else
                        {
                            nPriceAdd += ((t.fNow - t.fPreClose) / t.fPreClose) * 100;
                        }
                    });
                    if (rsp.Data != null && rsp.Data.vNFQuoteSortDesc != null && rsp.Data.vNFQuoteSortDesc.Count > 0)
                    {
                        float fCodeAveFall = nPriceAdd / (float)rsp.Data?.vNFQuoteSortDesc?.Count;
                        changeBlock.Text = (fCodeAveFall == 0 ? CommonStr.NoData : Math.Round(fCodeAveFall, 2).ToString("0.00") + "%");
                        if (fCodeAveFall == 0)
                        {
                            changeBlock.Foreground = ConvertConst.normalColor;
                        }
                        else if (fCodeAveFall > 0)
                        {
                            changeBlock.Foreground = ConvertConst.upColor;
                        }
                        else
                        {
                            changeBlock.Foreground = ConvertConst.downColor;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Re-raises the grid's selection as this control's Selected event, with this control as
        /// the sender.
        /// </summary>
        private void QuoteGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            Selected?.Invoke(this, e);
        }

        /// <summary>
        /// 释放当前计时器资源
        /// </summary>
        public void DisposeTimer()
        {
            // Call when the control is discarded: after this, group updates no longer reach
            // RefreshGroup and the timer is stopped.
            var baseData = DataCenterContext.Get<IBaseData>();
            baseData.SelfStockUpdated -= RefreshGroup;
            _Timer?.Abort();
        }

        private void QuoteGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // Sends the double-clicked snapshot and the grid's stock list from the event to the
            // individual share module.
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(e.QuoteSnapshot, SenderType.VMarket, e.StockList));
        }

        private void SelectDefaultQuote()
        {
            //目前demo代码写死为“600000 沪 浦发银行”
            MQuote quote = new MQuote();
            // Builds a quote from a fixed code and market with its snapshot from QuoteCore, then
            // raises Selected as if the grid had selected it; the null sender is replaced with
            // this control.
            ProSecInfo pro = new ProSecInfo()
            {
                sDtSecCode = "600000",
                MarketNo = E_MARKET_TYPE.E_SH,
                StockType = E_SEC_TYPE.E_Stock,
                sName = "浦发银行"
            };
            quote.SetData(pro);
            quote.Snapshot = QuoteCore.GetQuote("600000");
            QuoteGrid_QuoteGridSelected(null, new QuoteEventArgs(quote));
        }
    }
}
