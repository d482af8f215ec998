// Stand-in for the market server's strategy-market servant (not the real service): the strategy list
// comes from quantmarket.csv (one strategy a line) and each strategy's earnings curve from
// quantmarket_earnings.csv, in the data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string QuantMarketServant = "quantmarket";

        private void RegisterQuantMarket(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuantMarketServant + "/getStrategyInfo"] = p => GetStrategyInfo(p.Get(Const.REQ, new StrategyInfoReq()));
        }

        /// <summary>The strategies started on or before the asked trading day, with their earnings up to that day.</summary>
        private StrategyInfoRsp GetStrategyInfo(StrategyInfoReq req)
        {
            List<Dictionary<string, string>> earnings = Data.ReadRows("quantmarket_earnings.csv");
            var strategies = new List<StrategyInfo>();
            foreach (Dictionary<string, string> row in Data.ReadRows("quantmarket.csv"))
            {
                int startDate = int.Parse(row["iStartDate"], CultureInfo.InvariantCulture);
                if (req.iTradingDate != 0 && startDate > req.iTradingDate)
                {
                    continue;
                }
                strategies.Add(new StrategyInfo
                {
                    sStrategyId = row["sStrategyId"],
                    sStrategyName = row["sStrategyName"],
                    sStrategyShortDesc = row["sStrategyShortDesc"],
                    sStrategyDesc = row["sStrategyDesc"],
                    iStartDate = startDate,
                    sStartDate = startDate.ToString(CultureInfo.InvariantCulture),
                    bNeedPay = row["bNeedPay"] == "1",
                    sPicUrl = row["sPicUrl"],
                    iDate = req.iTradingDate,
                    stBasicInfo = new BasicQuantInfo
                    {
                        dPnlRatio = double.Parse(row["dPnlRatio"], CultureInfo.InvariantCulture),
                        dMaxDrawdownRatio = double.Parse(row["dMaxDrawdownRatio"], CultureInfo.InvariantCulture),
                        dWinRatio = double.Parse(row["dWinRatio"], CultureInfo.InvariantCulture),
                    },
                    vEarnings = earnings
                        .Where(e => e["sStrategyId"] == row["sStrategyId"])
                        .Select(e => new DateEarnings { iTradingDate = int.Parse(e["iTradingDate"], CultureInfo.InvariantCulture), dEarning = double.Parse(e["dEarning"], CultureInfo.InvariantCulture) })
                        .Where(e => req.iTradingDate == 0 || e.iTradingDate <= req.iTradingDate)
                        .ToList(),
                });
            }
            return new StrategyInfoRsp { iTradingDate = req.iTradingDate, vInfo = strategies };
        }
    }
}
