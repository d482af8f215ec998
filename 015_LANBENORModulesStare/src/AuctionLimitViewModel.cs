/*
 * Keeps the latest auction-limit detail list and serves up-limit or down-limit subsets of it. A
 * TimerThread calls FetchAuctionLimitData, which requests the details from IStatInfoService only
 * between 9:00 and 9:30 as QuoteTimeManager judges it. Each reply is copied into AuctionLimitModel
 * rows that replace DataSource under _Sync, after which DataSourceUpdated fires. AsynGetData
 * fetches first when the list is empty and then filters under the same lock.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using LANBENOR.Core;
using LANBENOR.DataCenter;

namespace LANBENOR.Modules.Stare
{
    public class AuctionLimitViewModel
    {
        /// <summary>
        /// Holds 0 when idle and 1 while a fetch call is running; it is set and reset with
        /// Interlocked so that overlapping timer ticks skip their turn instead of running together.
        /// </summary>
        private int _mutex = 0;

        private TimerThread _timerIndex;

        public readonly Object _Sync = new Object();

        public Action DataSourceUpdated;

        public AuctionLimitViewModel()
        {
            _timerIndex = new TimerThread(60000, FetchAuctionLimitData, null, null, null);
            DataSource = new List<AuctionLimitModel>();

        }

        private IList<AuctionLimitModel> _dataSource;
        public IList<AuctionLimitModel> DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
            }
        }

        private void FetchAuctionLimitData()
        {
            if (_mutex > 0)
            {
                return;
            }

            // The plain read above is only a quick exit; CompareExchange is the real claim, so
            // only one caller goes on.
            if (Interlocked.CompareExchange(ref this._mutex, 1, 0) == 0)
            {
                bool inTime = LANBENOR.Utility.Singleton<QuoteTimeManager>.Instance.CheckInTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 0, 0), new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 30, 0));
                try
                {
                    if (inTime)
                    {
                        AuctionLimitDetailReq vReq = new AuctionLimitDetailReq();
                        vReq.eSet = 0; // AUCTION_LIMIT_INFO_SET_CCF 
                        IStatInfoService service = DataCenterContext.Get<IStatInfoService>();
                        service.GetAuctionLimitDetail(vReq, GetData);
                    }
                }
                catch (Exception e)
                {
                    LANBENOR.Utility.LoggerHelper.Logger.Error(e);
                }
                finally
                {
                    // The flag is released in finally, so an exception from the call does not
                    // leave fetching blocked.
                    Interlocked.Exchange(ref this._mutex, 0);
                }
            }
        }

        public void StopTimer()
        {
            _timerIndex.Wait();
        }

        public void StartTimer()
        {
            _timerIndex.Start(false);
        }

        public void AsynGetData(int type, Action<List<IStock>> func)
        {
            // An empty list triggers one fetch, and the filter then runs inside its callback after
            // DataSource has been replaced.
            if(DataSource?.Count <= 0)
            {
                AuctionLimitDetailReq vReq = new AuctionLimitDetailReq();
                vReq.eSet = 0; // AUCTION_LIMIT_INFO_SET_CCF 
                IStatInfoService service = DataCenterContext.Get<IStatInfoService>();
                service.GetAuctionLimitDetail(vReq, (e) =>
                {
                    GetData(e);
                    GetData(type, func);
                });
            }
            else
            {
                GetData(type, func);
            }   
        }
       
        private void GetData(int type, Action<List<IStock>> func)
        {
            List<IStock> list = new List<IStock>();
            // A type above 0 selects up-limit rows and any other value selects down-limit rows;
            // both exclude CodeStatus 4.
            if (type > 0)
            {
                lock (_Sync)
                {
                    DataSource.Where(o => o.IsUp == 1 && o.CodeStatus != 4).ToList().ForEach(item =>
                    {
                        list.Add(item);
                    });
                }
            }
            else
            {
                lock (_Sync)
                {
                    DataSource.Where(o => o.IsDown == 1 && o.CodeStatus != 4).ToList().ForEach(item =>
                    {
                        list.Add(item);
                    });
                }
            }           
            // func receives a new list, so it stays unchanged when DataSource is later replaced.
            func?.Invoke(list);
        }

        private void GetData(Response<AuctionLimitDetailRsp> rspJson)
        {
            List<AuctionLimitModel> list = new List<AuctionLimitModel>();
            // A null response or a missing detail list yields an empty DataSource instead of
            // keeping the old rows.
            rspJson?.Data?.vAuctionLimitDetailInfo?.ForEach(obj =>
            {
                AuctionLimitModel model = AuctionLimitModel.Copy(obj);
                list.Add(model);
            });

            lock (_Sync)
            {
                // The list is fully built before the reference is swapped under _Sync, so a filter
                // in GetData sees either the old list or the new one.
                DataSource = list;
            }

            DataSourceUpdated?.Invoke();
        }
    }
}
