// Stand-in for the market server's monitor query (quote/monitorQuery; not the real service): the intraday
// alerts (limit up/down sealed or opened, and the other monitor types) of monitor.csv, newest first.
//   monitor.csv   MonitorItem columns: sDtSecCode,sSecName,iDate (yyyyMMdd),iTime (HHmmssfff),eMonitorType,iRatio,lVal,eBlockType
// The live alerts: a changed quote (MarketDataServer.Push) that reaches or leaves its limit price, unlike the
// code's last limit alert (pushed, else of monitor.csv), is pushed as a MonitorItem (limit sealed or opened,
// the price in lVal at iRatio 100) on the monitor topics the client subscribes for its code.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        // Monitor push topics (004 TarsFunctionNames): the whole market's (subscribed without codes) and level 1's by code.
        private static readonly string[] MonitorItemTopics = { "S_COMMON_SUBSCRIBE", "S_L1_COMMON_SUBSCRIBE" };

        /// <summary>Each code's last limit alert pushed (E_MONITOR_TYPE).</summary>
        private readonly ConcurrentDictionary<string, int> _limitAlerts = new ConcurrentDictionary<string, int>();

        private void RegisterMonitor(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuoteServant + "/monitorQuery"] = p => MonitorQuery(p.Get(Const.REQ, new MonitorQueryReq()));
        }

        /// <summary>
        /// The alerts of the block type asked, of the types asked (none given: every type) and the codes asked
        /// (none given: every code), earlier than iTime, newest first, iRows of them (0: all) from iBeginRow.
        /// </summary>
        private MonitorQueryRsp MonitorQuery(MonitorQueryReq req)
        {
            IEnumerable<MonitorItem> items = Data.ReadTable<MonitorItem>("monitor.csv")
                .Where(m => m.eBlockType == req.eBlockType && m.iTime < req.iTime)
                .Where(m => req.vMonitorType == null || req.vMonitorType.Contains(m.eMonitorType))
                .Where(m => req.vDtCode == null || req.vDtCode.Count == 0 || req.vDtCode.Contains(m.sDtSecCode))
                .OrderByDescending(m => m.iDate).ThenByDescending(m => m.iTime)
                .Skip(Math.Max(0, req.iBeginRow));
            return new MonitorQueryRsp
            {
                iRetCode = 0,
                sRetMsg = string.Empty,
                vMonitorItem = (req.iRows > 0 ? items.Take(req.iRows) : items).ToList(),
            };
        }

        /// <summary>
        /// Pushes the limit alerts a changed quote gives: leaving a sealed limit opens it, reaching a limit seals it,
        /// measured against the code's last limit alert.
        /// </summary>
        private void PushMonitorItems(SecQuote quote)
        {
            int sealedNow = 0;
            if (quote.eSecStatus != (int)E_SEC_STATUS.E_SS_SUSPENDED && quote.fClose > 0 && quote.fNow > 0)
            {
                (double up, double down) = LimitPrices(quote);
                sealedNow = quote.fNow >= up - 0.001 ? 1 : quote.fNow <= down + 0.001 ? -1 : 0;
            }
            int last;
            try
            {
                last = _limitAlerts.TryGetValue(quote.sDtSecCode, out int pushed) ? pushed
                    : Data.ReadTable<MonitorItem>("monitor.csv").Where(m => m.sDtSecCode == quote.sDtSecCode && m.eBlockType == 0 && m.eMonitorType >= (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT && m.eMonitorType <= (int)E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT)
                        .OrderBy(m => m.iDate).ThenBy(m => m.iTime).Select(m => m.eMonitorType).LastOrDefault();
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException)
            {
                // The file is being written (this runs on the quote file's reload too): no alert this time.
                return;
            }
            int sealedBefore = last == (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT ? 1 : last == (int)E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT ? -1 : 0;
            if (sealedNow == sealedBefore)
            {
                return;
            }
            var alerts = new List<E_MONITOR_TYPE>();
            if (sealedBefore != 0)
            {
                alerts.Add(sealedBefore > 0 ? E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT : E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT);
            }
            if (sealedNow != 0)
            {
                alerts.Add(sealedNow > 0 ? E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT : E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT);
            }
            _limitAlerts[quote.sDtSecCode] = (int)alerts[alerts.Count - 1];
            DateTime now = DateTime.Now;
            foreach (E_MONITOR_TYPE type in alerts)
            {
                var item = new MonitorItem
                {
                    sDtSecCode = quote.sDtSecCode,
                    sSecName = quote.sSecName,
                    iDate = now.Year * 10000 + now.Month * 100 + now.Day,
                    iTime = ((now.Hour * 100 + now.Minute) * 100 + now.Second) * 1000 + now.Millisecond,
                    eMonitorType = (int)type,
                    iRatio = 100,
                    lVal = (long)Math.Round(quote.fNow * 100),
                };
                foreach (Connection connection in _connections.Keys)
                {
                    foreach (string topic in MonitorItemTopics.Where(t => connection.Subscribes(t, quote.sDtSecCode)))
                    {
                        connection.Send(Packet(0, SubscribeServant, topic, item));
                    }
                }
            }
        }
    }
}
