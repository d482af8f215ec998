// Stand-in for the market server's monitor query (quote/monitorQuery; not the real service): the intraday
// alerts (limit up/down sealed or opened, and the other monitor types) of monitor.csv, newest first.
//   monitor.csv   MonitorItem columns: sDtSecCode,sSecName,iDate (yyyyMMdd),iTime (HHmmssfff),eMonitorType,iRatio,lVal,eBlockType
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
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
    }
}
