/*
 * Requests the day's live movement events from the quote calc service and keeps the ones marked
 * for drawing in a shared list.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 板块异动：向行情计算服务取当日直播异动（GetLiveEx），保留要在图上标出的（bDraw）到 vMarketLive。
    /// 图表的异动绘制层直接引用 vMarketLive，应答到达后下次重画即可见。
    /// </summary>
    public class PlateMovementViewModel
    {
        public bool HasInited { get; private set; }

        public SecQuote Quote { get; private set; }

        public List<MarketLiveEx> vMarketLive { get; } = new List<MarketLiveEx>();

        public void InitData(SecQuote quote)
        {
            Quote = quote;
            // Set before the reply arrives, so HasInited does not mean that data is present.
            HasInited = true;
            DataCenterContext.Get<IQuoteCalcService>().GetLiveEx(new GetLiveExReq { iType = 1 }, result =>
            {
                // A null at any level leaves the previous list unchanged; an empty filtered result
                // clears it.
                var list = result?.Data?.vMarketLive?.Where(x => x.bDraw).ToList();
                if (list == null)
                    return;
                // Readers should lock on vMarketLive as well, because the callback clears and
                // refills the list in place.
                lock (vMarketLive)
                {
                    vMarketLive.Clear();
                    vMarketLive.AddRange(list);
                }
            });
        }
    }
}
