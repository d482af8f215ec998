// Stand-in for the market server's watchlist servant (not the real service): keeps each account's
// watchlist as the client last saved it and gives it back on query. It notes the account of each call
// by the machine that made it (the packet's MacAddress), whose watchlist sort set 200 gives.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string PortfolioServant = "portfo";

        /// <summary>Each account's saved watchlist (a copy), by account id.</summary>
        private readonly ConcurrentDictionary<long, ProSecInfoList> _portfolios = new ConcurrentDictionary<long, ProSecInfoList>();

        /// <summary>The account of the last watchlist call, by the machine that made it.</summary>
        private readonly ConcurrentDictionary<string, long> _machineAccounts = new ConcurrentDictionary<string, long>();

        private void RegisterPortfolio(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[PortfolioServant + "/savePortfolio"] = p => SavePortfolio(Seen(p, p.Get(Const.REQ, new SavePortfolioReq()), r => r.iAccountId));
            handlers[PortfolioServant + "/queryPortfolio"] = p => QueryPortfolio(Seen(p, p.Get(Const.REQ, new QueryPortfolioReq()), r => r.iAccountId));
        }

        /// <summary>The request, its account noted as the one of the machine that sent it.</summary>
        private T Seen<T>(ProtocolUniPacket packet, T req, Func<T, long> account)
        {
            _machineAccounts[Machine(packet)] = account(req);
            return req;
        }

        private static string Machine(ProtocolUniPacket packet)
        {
            return packet.Context != null && packet.Context.TryGetValue(PacketSystemKeyName.MacAddress, out string mac) ? mac ?? string.Empty : string.Empty;
        }

        /// <summary>Stores the whole list for the account under the next version number and answers that version.</summary>
        private SavePortfolioRsp SavePortfolio(SavePortfolioReq req)
        {
            ProSecInfoList saved = _portfolios.AddOrUpdate(req.iAccountId,
                _ => Stamp(req.stProSecInfoList, 1),
                (_, old) => Stamp(req.stProSecInfoList, old.iVersion + 1));
            return new SavePortfolioRsp { iVersion = saved.iVersion };
        }

        /// <summary>The account's list as last saved; an account that never saved has an empty list at version 0.</summary>
        private QueryPortfolioRsp QueryPortfolio(QueryPortfolioReq req)
        {
            ProSecInfoList list = _portfolios.TryGetValue(req.iAccountId, out ProSecInfoList saved)
                ? new ProtocolDecodeStream(Encode(saved)).Read<ProSecInfoList>()
                : new ProSecInfoList { vProSecInfo = new List<ProSecInfo>(), vGroupInfo = new List<GroupInfo>() };
            return new QueryPortfolioRsp { stProSecInfoList = list, iAccountId = req.iAccountId };
        }

        private static ProSecInfoList Stamp(ProSecInfoList list, int version)
        {
            ProSecInfoList copy = new ProtocolDecodeStream(Encode(list ?? new ProSecInfoList())).Read<ProSecInfoList>();
            copy.iVersion = version;
            return copy;
        }
    }
}
