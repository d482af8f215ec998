/*
 * Shows the plates linked to a security in an upper grid (dgQuote) and the stocks of the selected
 * plate in a lower grid (dgSubQuote). Setting SecQuote calls LoadData, which queries plate data
 * asynchronously and fills dgQuote back on the dispatcher. Selecting a row there raises
 * QuotePlateInfoSelected and loads that plate's stocks into dgSubQuote. Double-clicks and
 * scroll-to-bottom from the grids are re-raised as this control's own bubbling routed events,
 * while clicks, sorts and slides are reported through the SendBuryPoint delegate. Quote-level and
 * permission changes swap the lower grid's style through SetTemplate.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Handler;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using LANBENOR.Core;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuotePlateInfo.xaml 的交互逻辑
    /// </summary>
    public partial class QuotePlateInfo : UserControl
    {
        #region 依赖属性，外部关联代码
        public static readonly DependencyProperty SecQuoteProperty = DependencyProperty.Register(
              "SecQuote",
              typeof(SecQuote),
              typeof(QuotePlateInfo),
              new PropertyMetadata(null, SecQuotePropertyChangedCallback));

        public SecQuote SecQuote
        {
            get { return (SecQuote)GetValue(SecQuoteProperty); }
            set { SetValue(SecQuoteProperty, value); }
        }

        /// <summary>
        /// Only a non-null SecQuote triggers a reload; setting the property to null leaves both
        /// grids showing the previous data.
        /// </summary>
        private static void SecQuotePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is QuotePlateInfo c)
            {
                if (e.NewValue is SecQuote model)
                {
                    c.LoadData(model);
                }
            }
        }
        #endregion

        #region 板块列表单选事件
        /// <summary>
        /// 板块列表单选
        /// </summary>
       
        public static readonly RoutedEvent QuotePlateInfoSelectedEvent = EventManager.RegisterRoutedEvent("QuotePlateInfoSelected", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(QuotePlateInfo));

        /// <summary>
        /// Wraps AddHandler and RemoveHandler so code and XAML can attach to the bubbling routed
        /// event, which ancestor elements also receive.
        /// </summary>
        [Description("板块列表单选事件")]
        public event QuoteEventHandler QuotePlateInfoSelected
        {
            add
            {
                this.AddHandler(QuotePlateInfoSelectedEvent, value);
            }

            remove
            {
                this.RemoveHandler(QuotePlateInfoSelectedEvent, value);
            }
        }

        protected virtual void OnQuotePlateInfoSelected(QuoteEventArgs args)
        {
            RaiseEvent(args);
        }

        /// <summary>
        /// Outer listeners are notified first, then the selected plate's member stocks are loaded
        /// into dgSubQuote using the plate's SecCode.
        /// </summary>
        private void DgQuote_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            OnQuotePlateInfoSelected(new QuoteEventArgs(e.QuoteSnapshot, QuotePlateInfoSelectedEvent));

            LoadPlateStockList(e.QuoteSnapshot.SecCode);
        }
        #endregion
        #region 股票列表双击事件
        /// <summary>
        /// 股票列表双击
        /// </summary>
        public static readonly RoutedEvent QuoteGridDoubleClickedEvent = EventManager.RegisterRoutedEvent("QuoteGridDoubleClicked", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(QuotePlateInfo));

        [Description("股票列表双击事件")]
        public event QuoteEventHandler QuoteGridDoubleClicked
        {
            add
            {
                this.AddHandler(QuoteGridDoubleClickedEvent, value);
            }

            remove
            {
                this.RemoveHandler(QuoteGridDoubleClickedEvent, value);
            }
        }

        protected virtual void OnQuoteDoubleClicked(QuoteEventArgs args)
        {
            this.RaiseEvent(args);
        }

        private void DgSubQuote_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            MQuote quote = e.QuoteSnapshot;

            // The event id prefix differs from the upper grid's, letting a handler of the shared
            // QuoteGridDoubleClickedEvent tell which grid raised it; Other holds the name of the
            // first selected row in dgQuote, or null when none is selected.
            string eventid = $"guanlian.stock.sj{quote.StockCode}";

            var obj = new QuoteEventArgs(quote, QuoteGridDoubleClickedEvent, e.StockList)
            {
                EventId = eventid,
                EventType = BuryPoint_EventType.view,
                Other = dgQuote.SelectedItems.Count > 0 ? (dgQuote.SelectedItems[0] as MQuote)?.StockName : null
            };
           
            OnQuoteDoubleClicked(obj);
        }

        /// <summary>
        /// Raises the same routed event as the lower grid, with its own event id prefix and no
        /// Other value.
        /// </summary>
        private void DgQuote_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            MQuote quote = e.QuoteSnapshot;

            string eventid = $"guanlian.bankuai.sj{quote.StockCode}";
            var obj = new QuoteEventArgs(quote, QuoteGridDoubleClickedEvent, e.StockList)
            {
                EventId = eventid,
                EventType = BuryPoint_EventType.view
            };
 
            OnQuoteDoubleClicked(obj);
        }
        #endregion

        #region 滚动到底部事件
        /// <summary>
        /// 滚动到底部事件
        /// </summary>
        public static readonly RoutedEvent ScrollToBottomEvent = EventManager.RegisterRoutedEvent("ScrollToBottomEvent", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(QuotePlateInfo));

        [Description("滚动到底部事件")]
        public event GenericRoutedEventHandler<object> ScrollToBottom
        {
            add
            {
                this.AddHandler(ScrollToBottomEvent, value);
            }

            remove
            {
                this.RemoveHandler(ScrollToBottomEvent, value);
            }
        }

        protected virtual void OnScrollToBottom(GenericRoutedEventArgs<object> args)
        {
            RaiseEvent(args);
        }

        /// <summary>
        /// Rewraps the grid's value in new args tagged with this control's ScrollToBottomEvent, so
        /// the event bubbles from QuotePlateInfo.
        /// </summary>
        private void dgQuote_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            OnScrollToBottom(new GenericRoutedEventArgs<object>(e.Value, ScrollToBottomEvent));
        }
        #endregion
        /// <summary>
        /// 股票列表数据源
        /// </summary>
        private ObservableCollection<MQuote> DataSource
        {
            get;
            set;
        } = new ObservableCollection<MQuote>();

        /// <summary>
        /// 订阅股票
        /// </summary>
        Dictionary<string, MQuote> _stockDic = new Dictionary<string, MQuote>();

        object _lock = new object();
        
        /// <summary>
        /// Wires the grid events, attaches right-click helpers on template application, and sets
        /// the initial lower-grid style with isConstructor true so no template is re-applied during
        /// construction.
        /// </summary>
        public QuotePlateInfo()
        {
            InitializeComponent();

            dgSubQuote.QuoteGridDoubleClicked += DgSubQuote_QuoteGridDoubleClicked;
            dgSubQuote.KeyBoardSlided += DgSubQuote_KeyBoardSlided;
            dgQuote.QuoteGridDoubleClicked += DgQuote_QuoteGridDoubleClicked;
            dgQuote.QuoteGridSelected += DgQuote_QuoteGridSelected;
            dgQuote.ScrollToBottom += DgQuote_ScrollToBottom;
            dgQuote.KeyBoardSlided += DgQuote_KeyBoardSlided;

            // A new MouseRightMenuHelperEx is constructed each time the template is applied, and
            // the reference is not kept here.
            dgSubQuote.AppliedTemplate += () =>
            {
                new MouseRightMenuHelperEx<MQuote>(dgSubQuote);
            };
            dgQuote.AppliedTemplate += () => {
                new MouseRightMenuHelperEx<MQuote>(dgQuote);
            };
            SetTemplate(dgSubQuote,true);
            DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
            // The lower grid's style is reapplied only when prod.IsNull() is true or the list
            // holds a SurveyLevel2, RealTime or Intraday product id; a list holding only other
            // product ids returns early.
            Singleton<PermissionManager>.Instance.PermissionUpdated += (_1, prod) => {

                if (!prod.IsNull())
                {
                    if (prod.FindIndex(x =>
                        string.Equals(x.productId, ProductCodeHandler.GetAuthority(AuthorityEnum.SurveyLevel2)?.Id) ||
                        string.Equals(x.productId, ProductCodeHandler.GetAuthority(AuthorityEnum.RealTime)?.Id) ||
                        string.Equals(x.productId, ProductCodeHandler.GetAuthority(AuthorityEnum.Intraday)?.Id))
                        < 0)
                    {
                        return;
                    }
                }

                // Queued at Background priority on this control's dispatcher; with isConstructor
                // false the template is re-applied if the control is visible.
                this.Dispatcher.InvokeAsync(() => {
                    SetTemplate(dgSubQuote);
                }, DispatcherPriority.Background);
            };
        }

        /// <summary>
        /// Each keyboard slide sends one bury-point record, with an event_id that differs between
        /// the two grids; when SendBuryPoint is null nothing is sent.
        /// </summary>
        private void DgSubQuote_KeyBoardSlided()
        {
            GenericRoutedEventArgs<BuryPointModel> buryPoint = new GenericRoutedEventArgs<BuryPointModel>(new BuryPointModel()
            {
                event_id = "guanlian.stock.slide",
            });
            SendBuryPoint?.Invoke(this, buryPoint);
        }

        private void DgQuote_KeyBoardSlided()
        {
            GenericRoutedEventArgs<BuryPointModel> buryPoint = new GenericRoutedEventArgs<BuryPointModel>(new BuryPointModel()
            {
                event_id = $"guanlian.bankuai.slide",
            });
            SendBuryPoint?.Invoke(this, buryPoint);
        }

        /// <summary>
        /// Marshals the style switch onto this control's dispatcher, so it runs on the UI thread
        /// wherever QuoteLevelChanged is raised.
        /// </summary>
        private void DataCenterContext_QuoteLevelChanged(QuoteLevelEventArgs obj)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                SetTemplate(dgSubQuote);
            }));
        }

        /// <summary>
        /// Picks NormalTemplateL2 when the quote level is Pro and PlateStocksQuoteGrid for every
        /// other level; FindResource throws if the key is not found, and a resource that is not a
        /// Style yields a null Style. The template is re-applied and shown only for non-constructor
        /// calls while the control is visible.
        /// </summary>
        public void SetTemplate(AIQuoteGrid grid,bool isConstructor=false)
        {
            if (DataCenterContext.QuoteLevel == QuoteLevel.Pro)
                grid.Style = FindResource("NormalTemplateL2") as Style;
            else
                grid.Style = FindResource("PlateStocksQuoteGrid") as Style;
            if(!isConstructor&&this.IsVisible)
                grid.ApplyTemplateSetVisible(true);
        }

        /// <summary>
        /// Forwards the lower grid's selection to OwnPlate.
        /// </summary>
        private void DgSubQuote_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            OwnPlate.UpdateOwnPlate(e);
        }


        private void DgQuote_Sorting(object sender, DataGridSortingEventArgs e)
        {
        }

        /// <summary>
        /// CDR securities skip the plate-detail lookup and request the plate quote list directly,
        /// asking for entries 0 to 299 in one call. Other securities look up their plates by
        /// sDtSecCode and use only the first vPlateDetail entry.
        /// </summary>
        public void LoadData(SecQuote quote)
        {
            if (quote.StockType == E_SEC_TYPE.E_SEC_TYPE_CDR)
            {
                QueryPlateQuote(quote, 0, 300);
                return; 
            }
            DataCenterContext.Get<IBaseData>().GetStockPlateDetailAsync(quote.sDtSecCode, result =>
             {
                 // A null result, null Data or a non-zero ErrorCode falls to the else branch,
                 // which clears both grids.
                 if (result?.Data != null && result.ErrorCode == 0)
                 {
                     //获取板块的所有代码
                     List<string> datasource = new List<string>();



                     var first = result.Data.vPlateDetail?.FirstOrDefault();

                     if (first != null)
                     {
                         if (first.vPlateData?.Count > 0)
                         {
                             foreach (var item in first.vPlateData)
                             {

                                 //过滤申万一级
                                 if (DataCenterContext.Get<IBaseData>().AsyncBaseBlockInfo.GetAttribute(item.sDtCode) == 0)
                                 {
                                     datasource.Add(item.sDtCode);
                                 }

                             }
                         }
                     }

                     // Grid updates run on the dispatcher at ApplicationIdle. GetCustomStockList
                     // fills dgQuote from the filtered codes, and an empty code list also empties
                     // dgSubQuote so it keeps no rows from an earlier load.
                     this.Dispatcher.BeginInvoke(new Action(() =>
                     {
                         Singleton<QuoteGridQueryDataViewModel>.Instance.GetCustomStockList(datasource, dgQuote, 0, 0);

                         if(datasource.Count == 0)
                         {
                             dgSubQuote.ItemSource = new List<MQuote>();
                         }

                     }), DispatcherPriority.ApplicationIdle);
                 }
                 else
                 {
                     this.Dispatcher.BeginInvoke(new Action(() =>
                     {
                         dgQuote.ItemSource = new List<MQuote>();
                         dgSubQuote.ItemSource = new List<MQuote>();
                     }), DispatcherPriority.ApplicationIdle);
                 }
                 });
        }
        

        /// <summary>
        /// Requests count rows starting at startIndex from the plate quote list, sorted by
        /// dgQuote's current direction; for example startIndex 0 and count 300 asks for the first
        /// 300 rows.
        /// </summary>
        void QueryPlateQuote(SecQuote quote, int startIndex, int count,bool isPage = false)
        {
            var sortId = 1;
            // With no sorted column sortId stays 1; an ascending column gives 2 and any other
            // direction gives 1.
            if (dgQuote.SortedColumn != null)
                sortId = dgQuote.SortedColumn.SortDirection == ListSortDirection.Ascending ? 2 : 1; //1 - 降序 2 - 升序 


            var input = new PlateQuoteReq
            {
                ePlateQuoteReqType = 3,
                ePlateQuoteSortType = sortId,
                eMarketType = (int)quote.MarketNo,
                iStartxh =  startIndex, //起始序号
                iWantnum = count//想要个数
            };

            DataCenterContext.Get<IQuoteService>().GetPlateQuoteAsync(input, result =>
            {
                // When ErrorCode is non-zero or Data is null nothing is dispatched, so both grids
                // keep their current rows.
                if(result.Data != null && result.ErrorCode == 0)
                {
                    List<MQuote> datasource = new List<MQuote>();
                    // Only SecCode and StockName are copied into each new MQuote.
                    result.Data.vPlateQuoteDesc?.ForEach(x =>
                    {
                        MQuote item = new MQuote();
                        item.SecCode = x.sDtSecCode;
                        item.StockName = x.sSecName;
                        datasource.Add(item);
                    });

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // With isPage true the rows go to LoadNextPage instead of replacing
                        // ItemSource.
                        if (isPage)
                        {
                            dgQuote.LoadNextPage(datasource);
                        }
                        else
                        {
                            dgQuote.ItemSource = datasource;
                        }

                        if(datasource.Count == 0)
                        {
                            dgSubQuote.ItemSource = new List<MQuote>();
                        }

                    }), DispatcherPriority.ApplicationIdle);
                }
            });
        }

        private void DgQuote_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
        }
       
        /// <summary>
        /// Fills dgSubQuote through the shared QuoteGridQueryDataViewModel singleton; the plate
        /// code is the only argument that varies here.
        /// </summary>
        private void LoadPlateStockList(string plateCode)
        {
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(plateCode, dgSubQuote, "", 0, 0, false);
        }

        #region 订阅上图的数据，暂时不用
        /// <summary>
        /// Subscribes the codes with this control as subscriber and UpdateData as the callback, at
        /// the default QuoteLevel value.
        /// </summary>
        private void SubscribeStock(List<string> list)
        {
            QuoteCore.Subscribe(list, this, UpdateData, default(QuoteLevel));
        }

        /// <summary>
        /// A snapshot is applied only to an MQuote already stored in _stockDic under its
        /// sDtSecCode; snapshots for other codes are ignored.
        /// </summary>
        private void UpdateData(SecQuote snapshop)
        {
            MQuote item = null;
            if (_stockDic.TryGetValue(snapshop.sDtSecCode, out item))
            {
                item.SetData(snapshop);
            }
        }

        #endregion

        /// <summary>
        /// 取消订阅
        /// </summary>
        private void UnSubscribeStock(List<string> list)
        {
            // Does nothing when list.IsNull() is true; otherwise unsubscribes this control with no
            // callback at the default QuoteLevel value.
            if (!list.IsNull())
            {
                QuoteCore.UnSubscribe(list, this, null, default(QuoteLevel));
            }
        }

        /// <summary>
        /// A plain delegate property rather than an event: assigning it replaces any earlier
        /// handler, and each report is invoked with this control as sender.
        /// </summary>
        public GenericRoutedEventHandler<BuryPointModel> SendBuryPoint
        {
            get; set;
        }

        /// <summary>
        /// Upper-grid sort reports append the grid's EventId to the event_id and pass its Other
        /// value as AppendParameter.
        /// </summary>
        private void dgQuote_QuoteGridSorting(object sender, QuoteEventArgs e)
        {
            GenericRoutedEventArgs<BuryPointModel> buryPoint = new GenericRoutedEventArgs<BuryPointModel>(new BuryPointModel()
            {
                event_id = $"guanlian.bankuai.zhibiao.{e.EventId}",
                AppendParameter = e.Other
            });
            SendBuryPoint?.Invoke(this, buryPoint);
        }

        /// <summary>
        /// Same shape as the upper grid's sort report, with the lower grid's event_id prefix.
        /// </summary>
        private void dgSubQuote_QuoteGridSorting(object sender, QuoteEventArgs e)
        {
            GenericRoutedEventArgs<BuryPointModel> buryPoint = new GenericRoutedEventArgs<BuryPointModel>(new BuryPointModel()
            {
                event_id = $"guanlian.stock.zhibiao.{e.EventId}",
                AppendParameter = e.Other
            });
            SendBuryPoint?.Invoke(this, buryPoint);
        }

        /// <summary>
        /// Only clicks on a DataGridRow whose DataContext is an IStock are reported. A SecCode
        /// longer than four characters loses its first four, so abcd1234 gives 1234; a code of four
        /// or fewer characters, or null, is used whole.
        /// </summary>
        private void dgQuote_Clicked(object sender, GenericRoutedEventArgs<object> e)
        {
            if (e.Value is DataGridRow dgr && dgr.DataContext is IStock stock)
            {
                var code = stock.SecCode;
                var secCode = string.Empty;
                if (code?.Length > 4)
                {
                    secCode = code.Substring(4, code.Length - 4);
                }
                else
                {
                    secCode = code;
                }
                var eventid = $"guanlian.bankuai.dj{secCode}";
                GenericRoutedEventArgs<BuryPointModel> buryPoint = new GenericRoutedEventArgs<BuryPointModel>(new BuryPointModel()
                {
                    event_id = eventid,
                });
                SendBuryPoint?.Invoke(this, buryPoint);
            }
            
           
        }

        /// <summary>
        /// Same rule as dgQuote_Clicked, using the lower grid's event_id prefix.
        /// </summary>
        private void dgSubQuote_Clicked(object sender, GenericRoutedEventArgs<object> e)
        {
            if (e.Value is DataGridRow dgr && dgr.DataContext is IStock stock)
            {
                var code = stock.SecCode;
                var secCode = string.Empty;
                if (code?.Length > 4)
                {
                    secCode = code.Substring(4, code.Length - 4);
                }
                else
                {
                    secCode = code;
                }
                var eventid = $"guanlian.stock.dj{secCode}";
                GenericRoutedEventArgs<BuryPointModel> buryPoint = new GenericRoutedEventArgs<BuryPointModel>(new BuryPointModel()
                {
                    event_id = eventid,
                });
                SendBuryPoint?.Invoke(this, buryPoint);
            }
        }

        /// <summary>
        /// Scroll changes in the lower grid reuse the keyboard-slide event_id, so both are reported
        /// as the same event.
        /// </summary>
        private void dgSubQuote_ScrollChanged(object sender, GenericRoutedEventArgs<object> e)
        {
            GenericRoutedEventArgs<BuryPointModel> buryPoint = new GenericRoutedEventArgs<BuryPointModel>(new BuryPointModel()
            {
                event_id = "guanlian.stock.slide",
            });
            SendBuryPoint?.Invoke(this, buryPoint);
        }
    }
}
