// Stand-in for the market server's calculation servant (quotecalc; not the real service): the market
// effect (share of rising A shares in quotes.csv) and the minute trends of the day's sealing rate (FBL)
// and of yesterday's limit-up stocks today (ZRBX), read from qrtrend_fbl.csv and qrtrend_zrbx.csv.
//   qrtrend_<kind>.csv   iMinute (HHmm),fPoint
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string QuoteCalcServant = "quotecalc";

        private void RegisterQuoteCalc(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuoteCalcServant + "/getRealMarketQRDes"] = p => GetRealMarketQRDes();
            handlers[QuoteCalcServant + "/getTrendMarketFBL"] = p => GetQRTrend("fbl", p.Get(Const.REQ, new QRTrendReq()));
            handlers[QuoteCalcServant + "/getTrendMarketZRBX"] = p => GetQRTrend("zrbx", p.Get(Const.REQ, new QRTrendReq()));
        }

        /// <summary>fPoint: the rising A shares in percent of those that moved; the text counts both.</summary>
        private RealMarketQRRsp GetRealMarketQRDes()
        {
            List<SecQuote> stocks = _quotes.Values.Where(q => (SecType(q.sDtSecCode) == "01" || SecType(q.sDtSecCode) == "07") && q.fClose > 0).ToList();
            int up = stocks.Count(q => q.fNow > q.fClose);
            int down = stocks.Count(q => q.fNow < q.fClose);
            if (up + down == 0)
            {
                throw new NotServedException("no moved stock in the quotes");
            }
            return new RealMarketQRRsp
            {
                fPoint = (float)Math.Round(100.0 * up / (up + down), 2),
                sTypeText = up.ToString(CultureInfo.InvariantCulture) + "/" + (up + down).ToString(CultureInfo.InvariantCulture),
                sDescText = up.ToString(CultureInfo.InvariantCulture) + "↑ " + down.ToString(CultureInfo.InvariantCulture) + "↓",
            };
        }

        private QRTrendRsp GetQRTrend(string kind, QRTrendReq req)
        {
            List<QRTrendRow> rows = Data.ReadTable<QRTrendRow>("qrtrend_" + kind + ".csv");
            if (rows.Count == 0)
            {
                throw new NotServedException("no " + kind + " trend");
            }
            IEnumerable<QRTrendRow> page = rows.Skip(Math.Max(0, req.iStartxh));
            DateTime today = DateTime.Today;
            return new QRTrendRsp
            {
                vMarketQRTrend = (req.iWantnum > 0 ? page.Take(req.iWantnum) : page)
                    .Select(r => new QRDes { iMinute = r.iMinute, fPoint = r.fPoint, sPoint = r.fPoint.ToString("0.00", CultureInfo.InvariantCulture) })
                    .ToList(),
                iMarketDate = today.Year * 10000 + today.Month * 100 + today.Day,
            };
        }

        /// <summary>A row of qrtrend_&lt;kind&gt;.csv.</summary>
        public sealed class QRTrendRow
        {
            public int iMinute { get; set; }

            public float fPoint { get; set; }
        }
    }
}
