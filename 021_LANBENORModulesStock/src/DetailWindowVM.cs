/*
 * Keeps a paged, five-column list of trade ticks for one security, fed by history fetched from the
 * quote service and by live quote pushes. SetData loads the first batch and subscribes
 * QuoteCallBack, which turns volume changes into ticks. Each tick goes in at the front of one
 * shared list, so index 0 is always the newest entry. Paging and wheel methods move a start index
 * over that list and copy a page of _count items. DoUpdate then cuts the page into five slices and
 * assigns them to the bound collections on the dispatcher thread. SetCount must be called with a
 * nonzero value before any page can be shown.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// View model behind the detail window; its methods are meant to be driven from the view as the
    /// user pages, scrolls or closes the window.
    /// </summary>
    public class DetailWindowVM : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Number of display columns; GetList divides the page size by it, so a page of 25 fills
        /// five columns of 5.
        /// </summary>
        readonly public static int ListNumber = 5;

        /// <summary>
        /// Previous quote seen, used as the baseline for volume deltas and for the bid/offer side
        /// test of the next tick.
        /// </summary>
        private SecQuote _lastQuote;
        /// <summary>
        /// Static, so shared by every instance; it is cleared once the service returns a short or
        /// empty batch, which stops InitPageUp from fetching further history.
        /// </summary>
        public static bool IsHaveValue;
        public Dispatcher _dispatcher;

        private SecQuote _secQuote;
        private int _count;   //每页的数量
        private int _index;   //当前焦点索引
        private bool _isEnd;  //是否高亮索引末尾位置

        //详情数据源，总数据源
        private List<QuoteTickModel> _dataSource;
        private string _StockName;
        private string _StockCode;

        private ObservableCollection<QuoteTickModel> _List1;
        private ObservableCollection<QuoteTickModel> _List2;
        private ObservableCollection<QuoteTickModel> _List3;
        private ObservableCollection<QuoteTickModel> _List4;
        private ObservableCollection<QuoteTickModel> _List5;

        public DetailWindowVM(Dispatcher dispatcher)
        {
            this._dispatcher = dispatcher;
            IsHaveValue = true;
            // -1 marks "no position yet"; InitData and InitDataPageDown do nothing until an index
            // is set.
            _index = -1;
            _isEnd = false;
            _dataSource = new List<QuoteTickModel>();
            List1 = new ObservableCollection<QuoteTickModel>();
            List2 = new ObservableCollection<QuoteTickModel>();
            List3 = new ObservableCollection<QuoteTickModel>();
            List4 = new ObservableCollection<QuoteTickModel>();
            List5 = new ObservableCollection<QuoteTickModel>();
        }

        /// <summary>
        /// Must run before the callback can fire, because QuoteCallBack reads _lastQuote, which is
        /// set here; an unknown code leaves the name, code and data empty.
        /// </summary>
        public void SetData(string stockCode)
        {
            _secQuote = QuoteCore.GetQuote(stockCode);
            _lastQuote = _secQuote;
            if (_secQuote == null)
            {
                return;
            }

            StockName = _secQuote.sSecName;
            StockCode = _secQuote.StockCode;
            //订阅买卖档变动
            QuoteCore.Subscribe(_secQuote.sDtSecCode, this, QuoteCallBack);

            //拿数据
            List<QuoteTickModel> sourceData = GetLoadData(_secQuote, 0, 500);
            // The first 500 ticks from offset 0 go in at the front, ahead of any live ticks that
            // may already have been inserted.
            if (sourceData.Count > 0)
            {
                _dataSource.InsertRange(0, sourceData);
            }
        }
        /// <summary>
        /// Leaves the instance reusable: no subscription, no data, index back to -1 and IsHaveValue
        /// reset for the next SetData.
        /// </summary>
        public void Dispose()
        {
            //取消订阅买卖
            QuoteCore.UnSubscribe(_secQuote?.sDtSecCode, this, QuoteCallBack);

            _dataSource.Clear();
            SetIndex(-1, false);
            IsHaveValue = true;
            _secQuote = null;

            // The bound collections are cleared through the dispatcher, queued after any DoUpdate
            // already posted.
            _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                List5.Clear();
                List4.Clear();
                List3.Clear();
                List2.Clear();
                List1.Clear();
            }));
        }

        /// <summary>
        /// Live quote handler: resets on a date change, then appends a tick when volume grew or
        /// price moved.
        /// </summary>
        private void QuoteCallBack(SecQuote data)
        {
            if (data == null)
            {
                return;
            }

            var first = DateTimeUtil.GetDateTime(data.iTime);  //第一笔时间
            var last = DateTimeUtil.GetDateTime(_lastQuote.iTime);  //上一笔时间
            // A push whose date differs from the previous quote starts a new trading day. The old
            // ticks are dropped and the view locks to the top.
            if (first.Date != last.Date)
            {
                _dataSource.Clear();  //新的一天清空数据 
                SetIndex(0, true);


                _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    List5.Clear();
                    List4.Clear();
                    List3.Clear();
                    List2.Clear();
                    List1.Clear();
                }));
                // Since the baseline is now this same quote, the volume test below fails for it,
                // so the first quote of a new day adds no tick and only becomes the reference.
                _lastQuote = data;
            }

            // A tick is made when cumulative volume rose, or when the price changed with some
            // volume traded; a quote with equal volume and price is ignored.
            if (data.lVolume > _lastQuote.lVolume||(data.fNow!=_lastQuote.fNow&&data.lVolume>0))
            {
                QuoteTickModel tick = new QuoteTickModel();
                // Amount is the volume traded since the last quote, e.g. cumulative 1500 after
                // 1200 gives a tick of 300.
                tick.Amount = _lastQuote == null ? data.lVolume : (data.lVolume - _lastQuote.lVolume);
                tick.Time = data.iTime;
                tick.Price = data.fNow;
                tick.ClosePrice = data.fClose;
                tick.StockType = (int)data.StockType;
                tick.Digit = data.iTpFlag;
                // Direction needs the previous book; without sell levels the tick keeps its
                // default direction and image key.
                if (_lastQuote.vSellp != null)
                {
                    tick.Direction = (int)SetFlag(data.fNow, _lastQuote.vBuyp[0], _lastQuote.vSellp[0], data.vBuyp[0]);
                    tick.DirectionImageKey = tick.Direction == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                }

                // Newest at the front, so existing index positions now point one entry older.
                _dataSource.Insert(0, tick);

                // The view is redrawn only when it shows the newest page; a user who paged back
                // keeps a still view.
                if (GetIndex() == 0)
                {
                    Refresh();
                }

                _lastQuote = data;
            }
            
        }

        //设置买卖标记
        private DealDirection SetFlag(float curr_px, float prev_bidpx, float prev_offerpx, float curr_bidpx)
        {
            // Classifies a trade against the previous book. With bid 10.00 and offer 10.10, a
            // trade at 10.00 is a sell and one at 10.10 is a buy. Between them it is a sell only
            // if it is at or below the current bid. When the previous bid equals the offer, only
            // the current bid is used.
            int flag = 0;
            if (prev_bidpx != prev_offerpx)
            {
                if (curr_px <= prev_bidpx)
                {
                    flag = 0;
                }
                else if (curr_px >= prev_offerpx)
                {
                    flag = 1;
                }
                else if (curr_px <= curr_bidpx)
                {
                    flag = 0;
                }
                else
                {
                    flag = 1;
                }
            }
            else
            {
                if (curr_px <= curr_bidpx)
                {
                    flag = 0;
                }
                else
                {
                    flag = 1;
                }
            }
            if (flag == 0)
            {
                return DealDirection.Sell;
            }
            else
            {
                return DealDirection.Buy;
            }
        }
    

        /// <summary>
        /// 找到当前显示的区域
        /// </summary>
        private void Refresh()
        {
            // Always shows the first _count ticks, the newest page.
            if (_dataSource.Count > 0)
            {
                List<QuoteTickModel> localData = GetLocalData(0, GetCount());
                DoUpdate(localData);
            }
        }

        /// <summary>
        /// 股票名
        /// </summary>
        public string StockName
        {
            get { return _StockName; }
            set
            {
                _StockName = value;
                OnPropertyChanged(() => StockName);
            }
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string StockCode
        {
            get { return _StockCode; }
            set
            {
                _StockCode = value;
                OnPropertyChanged(() => StockCode);
            }
        }

        /// <summary>
        /// List1 to List5 are the five bound columns, filled by DoUpdate and cleared on date change
        /// or Dispose.
        /// </summary>
        public ObservableCollection<QuoteTickModel> List1
        {
            get { return _List1; }
            set
            {
                _List1 = value;
                OnPropertyChanged(() => List1);
            }
        }

        public ObservableCollection<QuoteTickModel> List2
        {
            get { return _List2; }
            set
            {
                _List2 = value;
                OnPropertyChanged(() => List2);
            }
        }

        public ObservableCollection<QuoteTickModel> List3
        {
            get { return _List3; }
            set
            {
                _List3 = value;
                OnPropertyChanged(() => List3);
            }
        }

        public ObservableCollection<QuoteTickModel> List4
        {
            get { return _List4; }
            set
            {
                _List4 = value;
                OnPropertyChanged(() => List4);
            }
        }

        public ObservableCollection<QuoteTickModel> List5
        {
            get { return _List5; }
            set
            {
                _List5 = value;
                OnPropertyChanged(() => List5);
            }
        }

        /// <summary>
        /// 设置每页的数量
        /// </summary>
        public void SetCount(int count)
        {
            _count = count;
        }

        /// <summary>
        /// 设置索引
        /// </summary>
        /// <param name="index"></param>
        public void SetIndex(int index, bool isEnd)
        {
            // isEnd locks the wheel at the top: the downward branch of InitDataMouseWheel returns
            // while it is true.
            _isEnd = isEnd;
            _index = index;
        }

        /// <summary>
        /// 没有用
        /// </summary>
        public void SetStartIndex()
        {

        }
        #region 数据
       
        public int GetAllCount()
        {
            if (_dataSource != null)
            {
                return _dataSource.Count;
            }
            else
            {
                return 0;
            }
        }

        public bool IsEnd()
        {
            return _isEnd;
        }

        public int GetIndex()
        {
            return _index;
        }

        public int GetCount()
        {
            return _count;
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        public void InitData()
        {
            // Needs both a page size and a position; otherwise nothing is drawn.
            if (_count == 0 || _index == -1)
            {
                return;
            }
            
            List<QuoteTickModel> localData = GetLocalData(_index, _count);
            if (localData.Count > 0)
            {
                DoUpdate(localData);
            }
        }

        /// <summary>
        /// 往前翻页准备数据
        /// </summary>
        public void InitPageUp()
        {
            // Before paging toward older ticks, the next history batch is fetched at offset equal
            // to the current count. So if 500 ticks are held, the request starts at 500 and the
            // new ones are appended after them.
            if (IsHaveValue)
            {
                //读数据到详情集合，用最大的序号去拿，集合列表增加后，序号不变，这样可以去数据库最新的更新
                int index = _dataSource.Count;
                List<QuoteTickModel> sourceData = GetLoadData(_secQuote, index, 500);
                if (sourceData.Count > 0)
                {
                    _dataSource.AddRange(sourceData);
                }
            }

            // With _count 25 and 60 ticks, pages go from index 0 to 25. The next step, 50, yields
            // only 10, so it is pulled back to 35 to show a full last page. A further step to 60
            // is past the end and returns.
            if (_dataSource.Count > GetCount())
            {
                int newIndex = GetIndex() + GetCount();////如果还有能往前翻页，页翻
                if (newIndex >= _dataSource.Count)  //已经是其后一页了
                {
                    return;
                }

                SetIndex(newIndex, false);
                List<QuoteTickModel> localData = GetLocalData(newIndex, GetCount());
                if (localData.Count > 0)
                {
                    if (localData.Count < GetCount())
                    {
                        int temp = GetCount() - localData.Count;
                        int tempIndex = newIndex - temp;
                        localData = GetLocalData(tempIndex, GetCount());
                        SetIndex(tempIndex, false);
                    }
                    DoUpdate(localData);
                }
            }
        }

        /// <summary>
        /// 往后翻页准备数据
        /// </summary>
        public void InitDataPageDown()
        {
            if (_count == 0 || _index == -1)
            {
                return;
            }
            List<QuoteTickModel> localData = GetLocalData(GetIndex(), GetCount());
            if (localData.Count > 0)
            {
                DoUpdate(localData);
            }
        }

        /// <summary>
        /// 鼠标滚轮数据准备
        /// </summary>
        /// <param name="type"></param>
        public void InitDataMouseWheel(string type)
        {
            // "up" moves one tick toward older data; any other value moves one tick toward newer
            // data.
            if (type.Equals("up"))//往前翻条
            {
                if (List1.Count == 0 || List2.Count == 0 || List3.Count == 0 || List4.Count == 0 || List5.Count == 0)
                {
                    return;
                }

                // Scrolling needs all five columns filled, and more ticks than the columns show,
                // so the last screen stays full.
                if (_dataSource.Count <= List1.Count * ListNumber)
                {
                    return;
                }

                int newIndex = GetIndex() + 1;
                // Stops when fewer than a full screen of ticks remain after the new start index.
                if ((_dataSource.Count - newIndex) < (List1.Count * ListNumber))
                {
                    return;
                }
                if (newIndex < _dataSource.Count)
                {
                    SetIndex(newIndex, false);
                    List<QuoteTickModel> localData = GetLocalData(newIndex, GetCount());
                    if (localData.Count > 0)
                    {
                        DoUpdate(localData);
                    }
                }
            }
            else//往后翻条
            {
                // Already at the newest position; the lock is lifted only by a SetIndex call with
                // isEnd false.
                if (IsEnd() == true)//锁住了，不往后移动
                {
                    return;
                }
                int newIndex = GetIndex() - 1;
                // Reaching index 0 sets the lock, so the next downward scroll is ignored.
                if (newIndex <= 0)
                {
                    SetIndex(newIndex, true);
                }
                else
                {
                    SetIndex(newIndex, false);
                }
                List<QuoteTickModel> localData = GetLocalData(newIndex, GetCount());
               
                if (localData.Count > 0)
                {
                    DoUpdate(localData);
                }
            }
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        /// <param name="listSource"></param>
        private void DoUpdate(List<QuoteTickModel> listSource)
        {
            // The page is reversed in place so each column lists older ticks above newer ones; the
            // caller's list is consumed.
            listSource.Reverse();
            List<QuoteTickModel> one = GetList(0, listSource);
            List<QuoteTickModel> two = GetList(1, listSource);
            List<QuoteTickModel> three = GetList(2, listSource);
            List<QuoteTickModel> four = GetList(3, listSource);
            List<QuoteTickModel> five = GetList(4, listSource);

            
            // Slicing is done on the calling thread; only the collection updates are posted, and a
            // column with no slice is emptied.
            _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
             {
                 if (five != null)
                 {
                     List5.UpdateEx(five);
                 }
                 else
                 {
                     List5.UpdateEx(new List<QuoteTickModel>());
                 }
                 if (four != null)
                 {
                     List4.UpdateEx(four);
                 }
                 else
                 {
                     List4.UpdateEx(new List<QuoteTickModel>());
                 }
                 if (three != null)
                 {
                     List3.UpdateEx(three);
                 }
                 else
                 {
                     List3.UpdateEx(new List<QuoteTickModel>());
                 }
                 if (two != null)
                 {
                     List2.UpdateEx(two);
                 }
                 else
                 {
                     List2.UpdateEx(new List<QuoteTickModel>());
                 }
                 if (one != null)
                 {
                     List1.UpdateEx(one);
                 }
                 else
                 {
                     List1.UpdateEx(new List<QuoteTickModel>());
                 }
             }));
        }

        /// <summary>
        /// 获取每页数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<QuoteTickModel> GetLoadData(SecQuote quote, int index, int count)
        {
            List<QuoteTickModel> listData = new List<QuoteTickModel>();
            if (quote == null)
            {
                return listData;
            }
            
            // Requests count ticks starting at offset index from the quote service for this
            // security's data code.
            var tickResult = DataCenterContext.Get<IQuoteService>().GetTick(quote.sDtSecCode, index, count);
            if (tickResult!=null)
            {
                if (tickResult.Data?.vTickDesc.Count > 0)
                {
                    // A batch shorter than requested is taken as the end of the history, as is a
                    // missing or empty result.
                    if (tickResult.Data?.vTickDesc.Count < count)
                    {
                        IsHaveValue = false;
                    }
                    foreach (var item in tickResult.Data?.vTickDesc)
                    {
                        // The tick time is rebuilt as today's midnight plus the minute-of-day from
                        // the service, so history ticks carry only minute precision and today's
                        // date.
                        int time=DateTimeUtil.GetTimeStamp(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddMinutes(item.iMinute));
                        listData.Add(new QuoteTickModel()
                        {
                            Time = time,
                            Amount = item.lNowVolume,
                            Price = item.fNow,
                            ClosePrice = quote.fClose,
                            StockType = (int)quote.StockType,
                            Digit = quote.iTpFlag,
                            Direction = item.iInOut,
                            DirectionImageKey = item.iInOut == 0 ? "appbar_arrow_up" : "appbar_arrow_down",
                        });
                    }
                }
                else
                {
                    IsHaveValue = false;
                }
            }
            else
            {
                IsHaveValue = false;
            }

            return listData;
        }

        /// <summary>
        /// 读取本地数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<QuoteTickModel> GetLocalData(int index, int count)
        {
            List<QuoteTickModel> listData = new List<QuoteTickModel>();
            if (_dataSource.Count > 0)
            {
                // Skip and Take clip at the end, so a start near the end returns a short list and
                // one past it returns an empty list.
                listData = _dataSource.Skip(index).Take(count).ToList();
            }

            return listData;
        }

        /// <summary>
        /// 切割数据
        /// </summary>
        /// <param name="grad"></param>
        /// <param name="allDetail"></param>
        /// <returns></returns>
        private List<QuoteTickModel> GetList(int grad, List<QuoteTickModel> allDetail)
        {
            // Slice size is the page size divided by ListNumber, truncated; with _count 25, grad 2
            // starts at 10. If the reversed page holds only 12 ticks, end becomes 2 and
            // GetRange(10, 2) is returned. A start beyond the last item returns null.
            int grade = _count / ListNumber;

            int start = grade * grad;
            if (start > allDetail.Count - 1)
            {
                return null;
            }
            int end = grade;
            if (start + end >= allDetail.Count)
            {
                end = allDetail.Count-1 - start+1;
            }

            return allDetail.GetRange(start, end);
        }
        #endregion
    }
}
