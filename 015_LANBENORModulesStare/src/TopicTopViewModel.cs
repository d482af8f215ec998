/*
 * Fetches the strongest and weakest nine entries of a quote ranking sorted by change and turns
 * each into a PlateModel with colors, a ratio and a parallelogram path for its bar. The timer
 * built in the constructor around DowithUpAndDown is started by the first SetSize call, and later
 * SetSize calls redraw the existing bars for the new width. Fetching runs off the UI thread and
 * hands the finished lists to the dispatcher. BigSource receives the top three of each side and
 * SmallSource receives the rest.
 */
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
using System.Threading;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stare
{
    public class TopicTopViewModel : ViewModelBase, IDisposable
    {
        private Dispatcher _dispatcher;

        /// <summary>
        /// 0 when idle and 1 while a fetch runs. It is changed with Interlocked so that overlapping
        /// timer ticks skip instead of running twice.
        /// </summary>
        private int _isRuning = 0;
        private TimerThread _thread;
        /// <summary>
        /// The control width minus 18, set in SetSize and used to scale the bars.
        /// </summary>
        private double _actualWidth;

        public TopicTopViewModel(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
            // 60000 is the period that the trailing note reads as one minute. The timer is started
            // later, in the first SetSize call.
            _thread = new TimerThread(60000, () => DowithUpAndDown(),null,null) ;   //一分钟定时更新板块信息
            BigSource = new ObservableCollection<PlateModel>();
            SmallSource = new ObservableCollection<PlateModel>();
        }

        public ObservableCollection<PlateModel> BigSource { get => _bigSource; set => _bigSource = value; }
        public ObservableCollection<PlateModel> SmallSource { get => _smallSource; set => _smallSource = value; }
        /// <summary>
        /// True until SetSize first runs. That first call starts the timer instead of redrawing
        /// bars.
        /// </summary>
        private bool _firstLoad = true;
        private ObservableCollection<PlateModel> _bigSource;
        private ObservableCollection<PlateModel> _smallSource;

        public void InitData(double actualWidth)
        {
        }
        
        private void DowithUpAndDown()
        {
            // The plain read skips quickly while a run is active. CompareExchange then claims the
            // flag atomically, so two ticks that both pass the read still produce only one run.
            if (_isRuning > 0) return;
            if (Interlocked.CompareExchange(ref _isRuning, 1, 0) == 0)
            {
                try
                {
                    var up = new List<PlateModel>();
                    var down = new List<PlateModel>();
                    // Pixels per percent for the first draw, made before any width-based scale is
                    // applied. For a 5% change, 9.42 × 5 = 47.1, which rounds to 47.
                    const double digit = 9.42;

                    Func<NFQuoteSortDesc, PlateModel> createModel = item =>
                    {
                        // cjZdf: change in percent against the previous close.
                        float cjZdf = item.fPreClose == 0 ? 0 : (item.fNow - item.fPreClose) / item.fPreClose * 100;
                        // A zero previous close yields a change of 0, which avoids division by
                        // zero. A zero or positive change takes the rise color and a negative
                        // change the fall color, while OuterFill always takes the fall color.
                        var fallColor = ColorHelper.ColorToHexString(ColorHelper.GetRiseFallColor(0));
                        // Ratio is the absolute change divided by 10, as text, so 5% gives "0.5";
                        // SetSize later multiplies it by a width-based count. For 5%, ws becomes
                        // "M0,5 L 47,5 42,0,4 V 0 z", with the slanted edge 5 pixels short of the
                        // end.
                        return new PlateModel
                        {
                            Code = item.sSecCode,
                            Name = item.sSecName,
                            RiseFontWeight = 600,
                            RiseColor = cjZdf >= 0 ? ColorHelper.ColorToHexString(ColorHelper.GetRiseFallColor(1)) : fallColor,
                            Ratio = ((cjZdf>= 0 ? cjZdf - 0 : -(cjZdf - 0)) / 10).ToString("0.##########"),    //涨跌幅需要显示的进度条
                            OuterFill = ColorHelper.ColorToHexString(ColorHelper.GetRiseFallColor(0)),
                            InnerFill = cjZdf >= 0 ? ColorHelper.ColorToHexString(ColorHelper.GetRiseFallColor(1)) : fallColor,
                            ws = cjZdf >=0? $"M0,5 L {Math.Round(digit*Math.Abs(cjZdf),0)},5 {Math.Round(digit * Math.Abs(cjZdf), 0)-5},0,4 V 0 z" : $"M0,5 L {Math.Round(digit * Math.Abs(cjZdf), 0)},5 {Math.Round(digit * Math.Abs(cjZdf), 0) - 5},0,4 V 0 z"  //绘制平行四边形
                        };
                    };

                    // Requests nine entries starting at index 0, sorted by change in one
                    // direction. The second request differs only in eSortDir.
                    var req = new NFQuoteSortReq
                    {
                        iSortSet = 100,     
                        eSortField = (int)SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG,       //涨跌幅排序
                        eSortDir = 0,    //降序
                        iStartIdx = 0,
                        iWantNum = 9
                    };

                    var rsp = DataCenterContext.Get<IQuoteService>().GetPCQuoteSort(req, DataCenterContext.QuoteLevel);

                    // A missing body or a non-zero error code leaves that side empty, and the run
                    // carries on with the other side.
                    if ((rsp.Data!=null) && rsp.ErrorCode == 0)
                    {
                        rsp.Data.vNFQuoteSortDesc?.ForEach(item =>
                        {
                            up.Add(createModel(item));
                        });
                    }

                    var reqDown = new NFQuoteSortReq
                    {
                        iSortSet = 100,
                        eSortField = (int)SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG,       //涨跌幅排序
                        eSortDir = 1,    //升序
                        iStartIdx = 0,
                        iWantNum = 9
                    };

                    var rspDown = DataCenterContext.Get<IQuoteService>().GetPCQuoteSort(reqDown, DataCenterContext.QuoteLevel);

                    if ((rspDown.Data != null) && rspDown.ErrorCode == 0)
                    {
                        rspDown.Data.vNFQuoteSortDesc?.ForEach(item =>
                        {
                            down.Add(createModel(item));
                        });
                    }

                    // With nine entries per side, BigSource gets up to six rows (three rises, then
                    // three falls) and SmallSource up to twelve. Take and Skip accept shorter
                    // lists, which shrink both outputs.
                    var bigList = up.Take(3).ToList(); //前3个上涨的
                    bigList.AddRange(down.Take(3).ToList()); //然后再匹配三个下跌的
                    var smallList = up.Skip(3).ToList();
                    smallList.AddRange(down.Skip(3).ToList());

                    // The bound collections are replaced on the dispatcher. The flag in finally is
                    // released as soon as this update is queued, which may be before it runs.
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        BigSource.UpdateEx(bigList);
                        SmallSource.UpdateEx(smallList);
                    }));
                }
                catch (Exception ex1)
                {
                    // Failures are logged and the flag still resets in finally, so the next tick
                    // tries again.
                    LoggerHelper.Logger.Error(ex1);
                }
                finally
                {
                    Interlocked.Exchange(ref _isRuning, 0);
                }
            }
        }
       
        /// <summary>
        /// Maps a position to a fraction: 0 gives 1, each following position gives 0.1 less, and 7
        /// or any other value gives 0.3.
        /// </summary>
        private double ProgressBlock(int i)
        {
            double progress = 0.00;
            switch (i)
            {
                case 0:
                    progress = 1;
                    break;

                case 1:
                    progress = 0.9;
                    break;

                case 2:
                    progress = 0.8;
                    break;

                case 3:
                    progress = 0.7;
                    break;

                case 4:
                    progress = 0.6;
                    break;

                case 5:
                    progress = 0.5;
                    break;

                case 6:
                    progress = 0.4;
                    break;

                case 7:
                    progress = 0.3;
                    break;

                default:
                    progress = 0.3;
                    break;
            }

            return progress;
        }

        public void Dispose()
        {
            _thread.Abort();
        }

        public void SetSize(double actualWidth)
        {
            _actualWidth = actualWidth - 18;//margin8 滚动条宽度10
            if (_firstLoad)
            {
                // The first call only starts the timer. The bars from the first fetch keep their
                // 9.42-based paths until the next size change.
                _thread.Start();
                _firstLoad = false;
            }
            else
            {
                // Each count is pixels per unit of Ratio after subtracting room for labels. A
                // width of 618 gives _actualWidth 600, so big rows use round(588/6) = 98 and small
                // rows use round(576/12) = 48. A Ratio of 0.5 then draws 49 and 24 pixels.
                var bk_KTCount = Math.Round((_actualWidth - 12) / 6, 0);// 12为文字空隙 9.42 为个数 1*9 3*6 3*6 这种排列
                var bk_YTCount = Math.Round((_actualWidth - 24) / 12, 0);// 24为文字空隙 9.42 为个数 2*9 3*6 

                // Paths are rewritten on list copies of the current items, which are then handed
                // back through UpdateEx with false.
                var listBig = BigSource.ToList();
                listBig.ForEach(x =>
                {
                    x.ws = $"M0,5 L {bk_KTCount * Convert.ToDouble(x.Ratio)},5 {bk_KTCount * Convert.ToDouble(x.Ratio) - 5},0,4 V 0 z";
                });
                BigSource.UpdateEx(listBig, false);

                var listSmall = SmallSource.ToList();
                listSmall.ForEach(x =>
                {
                    x.ws = $"M0,5 L {bk_YTCount * Convert.ToDouble(x.Ratio)},5 {bk_YTCount * Convert.ToDouble(x.Ratio) - 5},0,4 V 0 z";
                });
                SmallSource.UpdateEx(listSmall, false);
            }
        }
    }
}
