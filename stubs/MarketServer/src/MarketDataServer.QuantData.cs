// Stand-in for the market server's quant data servant (quantdata; not the real service): the unusual-move
// list the stare assistant's bubble chart shows: the A shares of quotes.csv with their speed over the
// window asked (from their minute trend, trend/<code>.csv), their plates (plates.csv) with the plates'
// computed quotes, ordered by the kind asked; and the assistant's plate-speed list (getPCPlateSpeedDetail):
// the plates of plateinfo.csv by their members' mean 5-minute speed, rising and falling.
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
        private const string QuantDataServant = "quantdata";

        /// <summary>Minutes of the speed windows (E_UNUSUAL_SPEED_TYPE: 1, 3, 5, 10, 15 minutes).</summary>
        private static readonly int[] SpeedMinutes = { 1, 1, 3, 5, 10, 15 };

        private void RegisterQuantData(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuantDataServant + "/getUnusualDetail"] = p => GetUnusualDetail(p.Get(Const.REQ, new UnusualDetailReq()));
            handlers[QuantDataServant + "/getPCPlateSpeedDetail"] = p => GetPCPlateSpeedDetail();
        }

        /// <summary>
        /// The plates whose members rise on average over the last 5 minutes, fastest first, and those that fall,
        /// fastest first; each with its members, fastest first in the plate's direction (plates at 0 in neither).
        /// </summary>
        private PCPlateSpeedDetailRsp GetPCPlateSpeedDetail()
        {
            List<PlateMemberRow> members = PlateMembers();
            var plates = PlateInfos().Select(p =>
            {
                List<CodeSpeedInfo> codes = members.Where(m => m.sPlateCode == p.sDtSecCode)
                    .Select(m => _quotes.TryGetValue(m.sDtSecCode, out SecQuote q) ? q : null).Where(q => q != null)
                    .Select(q => new CodeSpeedInfo { sSecCode = q.sDtSecCode, sSecName = q.sSecName, fNow = q.fNow, fPreClose = q.fClose, f5MinRisingSpeed = Speed(q.sDtSecCode, 5) })
                    .OrderByDescending(c => c.f5MinRisingSpeed).ToList();
                return new { plate = p, codes, speed = codes.Count == 0 ? 0 : codes.Average(c => c.f5MinRisingSpeed) };
            }).ToList();
            PCPlateSpeedInfo Info(PlateInfoRow p, IEnumerable<CodeSpeedInfo> codes)
            {
                NFQuoteSortDesc row = PlateRow(p.sDtSecCode, p.sSecName);
                return new PCPlateSpeedInfo { sPlateCode = p.sDtSecCode, sPlateName = p.sSecName, fNow = row.fNow, fPreClose = row.fPreClose, vCodeSpeedInfo = codes.ToList() };
            }
            return new PCPlateSpeedDetailRsp
            {
                vPCPlateUpSpeedInfo = plates.Where(p => p.speed > 0).OrderByDescending(p => p.speed).Select(p => Info(p.plate, p.codes)).ToList(),
                vPCPlateDownSpeedInfo = plates.Where(p => p.speed < 0).OrderBy(p => p.speed).Select(p => Info(p.plate, Enumerable.Reverse(p.codes))).ToList(),
            };
        }

        /// <summary>iReqType 0: by the size of the move, 1: rising fastest first, 2: falling fastest first.</summary>
        private UnusualDetailRsp GetUnusualDetail(UnusualDetailReq req)
        {
            if (req.iReqType < 0 || req.iReqType > 2 || req.eSpeedType < 0 || req.eSpeedType >= SpeedMinutes.Length)
            {
                throw new NotServedException("unusual list " + req.iReqType + "/" + req.eSpeedType + " not served");
            }
            int minutes = SpeedMinutes[req.eSpeedType];
            List<PlateMemberRow> members = PlateMembers();
            List<UnusualDetailInfo> list = _quotes.Values.Where(q => SecType(q.sDtSecCode) == "01" || SecType(q.sDtSecCode) == "07").Select(q => new UnusualDetailInfo
            {
                sSecCode = q.sDtSecCode,
                sSecName = q.sSecName,
                fNow = q.fNow,
                fPreClose = q.fClose,
                fTurnOver = q.fFhsl,
                f5MinRisingSpeed = Speed(q.sDtSecCode, minutes),
                vUnusualPlateInfo = members.Where(m => m.sDtSecCode == q.sDtSecCode).Select(m =>
                {
                    NFQuoteSortDesc plate = PlateRow(m.sPlateCode, m.sPlateName);
                    return new UnusualPlateInfo { sSecCode = plate.sSecCode, sSecName = plate.sSecName, fNow = plate.fNow, fPreClose = plate.fPreClose };
                }).ToList(),
            }).ToList();
            IEnumerable<UnusualDetailInfo> ordered = req.iReqType == 0 ? list.OrderByDescending(u => Math.Abs(u.f5MinRisingSpeed))
                : req.iReqType == 1 ? list.OrderByDescending(u => u.f5MinRisingSpeed)
                : list.OrderBy(u => u.f5MinRisingSpeed);
            return new UnusualDetailRsp { vUnusualDetailInfo = ordered.ToList() };
        }

        /// <summary>The change over the last minutes of the code's minute trend, as a fraction (0 without a trend).</summary>
        private float Speed(string code, int minutes)
        {
            List<TrendDesc> points = Data.ReadTrend(code);
            if (points.Count < 2)
            {
                return 0f;
            }
            TrendDesc last = points[points.Count - 1];
            TrendDesc before = points[Math.Max(0, points.Count - 1 - minutes)];
            return before.fNow == 0 ? 0f : (last.fNow - before.fNow) / before.fNow;
        }
    }
}
