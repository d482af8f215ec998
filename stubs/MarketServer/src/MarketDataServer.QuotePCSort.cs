// Stand-in for the market server's PC sort servant (QuotePCSort; not the real service): sorted, paged
// quote lists of a sort set (A-share boards, plate lists, the watchlist's main list), computed from
// quotes.csv, plates.csv (plate members) and plateinfo.csv (plates and their kind). A plate's members and
// a code list are sorted in MarketDataServer.Stock.cs.
//   plates.csv     sPlateCode,sPlateName,sDtSecCode   one row per member stock of a plate
//   plateinfo.csv  sDtSecCode,sSecName,eType          eType 1 industry, 2 concept, 3 region
// Sort set 200 is the main list of the account last seen on the asking machine's watchlist calls
// (MarketDataServer.Portfolio.cs; the packet's MacAddress), its stocks not flagged removed.
// A plate without a row in quotes.csv gets a quote computed from its members: previous close 1000 and
// the members' mean change.
// Each row carries its 5-, 10- and 15-minute speed (MarketDataServer.QuantData.cs), its 委比 (appointment)
// from its Level-2 order queue, orders/<code>.csv: (bid - ask) / (bid + ask) volume in %, and its 量比
// (volume ratio): the day's volume over the mean of the up to five day bars before the newest (the day
// itself), kline/<code>_day.csv. Its super and big in/out amounts are the newest day of capitalflow/<code>.csv
// (0 without it); field 39 (E_SQPCD_ZJL_JIN) sorts by super and big in less out.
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
        private const string QuotePCSortServant = "QuotePCSort";
        /// <summary>Sort set of the watchlist's main list (015 SortSet.SortSet_DefaultGroupOptional).</summary>
        private const int WatchlistSortSet = 200;

        private void RegisterQuotePCSort(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuotePCSortServant + "/getPCQuoteSort"] = p => GetPCQuoteSort(p.Get(Const.REQ, new NFQuoteSortReq()), Machine(p));
        }

        private NFQuoteSortRsp GetPCQuoteSort(NFQuoteSortReq req, string machine)
        {
            return SortPage(SortSetRows(req.iSortSet, machine), req.eSortField, req.eSortDir, req.iStartIdx, req.iWantNum);
        }

        /// <summary>The rows of a sort set: A-share boards by code, plate lists by kind, the watchlist of the machine's account.</summary>
        private List<NFQuoteSortDesc> SortSetRows(int sortSet, string machine)
        {
            IEnumerable<SecQuote> stocks = _quotes.Values.Where(q => SecType(q.sDtSecCode) == "01" || SecType(q.sDtSecCode) == "07");
            switch ((SEC_QUOTE_PCSORT_SET)sortSet)
            {
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_HSASHARE:
                    return stocks.Select(SortRow).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_SHASHARE:
                    return stocks.Where(q => Market(q.sDtSecCode) == "01").Select(SortRow).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_SZASHARE:
                    return stocks.Where(q => Market(q.sDtSecCode) == "00").Select(SortRow).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_SZGEM:
                    return stocks.Where(q => Market(q.sDtSecCode) == "00" && Bare(q.sDtSecCode).StartsWith("30", StringComparison.Ordinal)).Select(SortRow).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_SHKC:
                    return stocks.Where(q => Market(q.sDtSecCode) == "01" && Bare(q.sDtSecCode).StartsWith("688", StringComparison.Ordinal)).Select(SortRow).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE:
                case SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PCSORT_DEFAULT:
                case SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PCSORT_1_MIN_UP:
                case SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PCSORT_3_MIN_UP:
                case SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PCSORT_5_MIN_UP:
                case SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PC_ORDER_DAILYHOTEST:
                    return PlateInfos().Select(p => PlateRow(p.sDtSecCode, p.sSecName)).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_HY:
                    return PlateInfos().Where(p => p.eType == 1).Select(p => PlateRow(p.sDtSecCode, p.sSecName)).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_GN:
                    return PlateInfos().Where(p => p.eType == 2).Select(p => PlateRow(p.sDtSecCode, p.sSecName)).ToList();
                case SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_DY:
                    return PlateInfos().Where(p => p.eType == 3).Select(p => PlateRow(p.sDtSecCode, p.sSecName)).ToList();
            }
            if (sortSet == WatchlistSortSet)
            {
                if (!_machineAccounts.TryGetValue(machine, out long account))
                {
                    throw new NotServedException("no watchlist saved or queried from this machine");
                }
                List<ProSecInfo> main = _portfolios.TryGetValue(account, out ProSecInfoList list) ? list.vProSecInfo : null;
                return StockRows((main ?? new List<ProSecInfo>()).Where(s => !s.isDel).Select(s => s.sDtSecCode).ToList());
            }
            throw new NotServedException("sort set " + sortSet + " not served");
        }

        /// <summary>The field, direction and page of a list: a field the stand-in cannot order by is not served.</summary>
        private static NFQuoteSortRsp SortPage(List<NFQuoteSortDesc> rows, int sortField, int sortDir, int startIdx, int wantNum)
        {
            Func<NFQuoteSortDesc, IComparable> key = PCSortKey(sortField) ?? throw new NotServedException("sort field " + sortField + " not served");
            List<NFQuoteSortDesc> sorted = sortDir == (int)SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_ASC
                ? rows.OrderBy(key).ThenBy(r => r.sSecCode, StringComparer.Ordinal).ToList()
                : rows.OrderByDescending(key).ThenBy(r => r.sSecCode, StringComparer.Ordinal).ToList();
            IEnumerable<NFQuoteSortDesc> page = sorted.Skip(Math.Max(0, startIdx));
            return new NFQuoteSortRsp
            {
                vNFQuoteSortDesc = (wantNum > 0 ? page.Take(wantNum) : page).ToList(),
                iTotalNum = sorted.Count,
            };
        }

        private static Func<NFQuoteSortDesc, IComparable> PCSortKey(int field)
        {
            switch ((SEC_QUOTE_PCSORT_FIELD)field)
            {
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_DEFAULT:
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG:
                case SEC_QUOTE_PCSORT_FIELD.SORT_QUOTE_RECOMMEND:
                    return r => ChangePct(r.fNow, r.fPreClose);
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CODE: return r => r.sSecCode;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_NAME: return r => r.sSecName;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_OPEN_PRICE: return r => r.fOpen;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_HIGH_PRICE: return r => r.fHigh;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_LOW_PRICE: return r => r.fLow;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CLOSE_PRICE: return r => r.fNow;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_PRE_PRICE: return r => r.fPreClose;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_PRICE_DIFF:
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHANGE_DIFF: return r => r.fNow - r.fPreClose;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_5MIN_CHANGE_SEEP: return r => r.fFiveMinChangeSpeed;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_10MIN_CHANGE_SEEP: return r => r.fTenMinChangeSpeed;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_15MIN_CHANGE_SEEP: return r => r.fFifteenMinChangeSpeed;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_VOLUMERATIO: return r => r.fVolumeRatio;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_APPOINTMENT: return r => r.fAppointment;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_VOLUME: return r => r.lVolume;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_AMOUT: return r => r.fAmout;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_HSL: return r => r.fFhsl;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_BLOCK_LIMIT_UP_COUNT: return r => r.iUpLimitNum;
                case SEC_QUOTE_PCSORT_FIELD.E_SQPCD_ZJL_JIN: return r => r.fSuperInAmt - r.fSuperOutAmt + r.fBigInAmt - r.fBigOutAmt;
            }
            return null;
        }

        /// <summary>Rows of the codes that have a quote, in the order asked.</summary>
        private List<NFQuoteSortDesc> StockRows(List<string> codes)
        {
            return codes.Select(c => _quotes.TryGetValue(c, out SecQuote q) ? SortRow(q) : null).Where(r => r != null).ToList();
        }

        private NFQuoteSortDesc SortRow(SecQuote q)
        {
            CapitalFlow flow = Data.ReadTable<CapitalFlow>("capitalflow", q.sDtSecCode + ".csv").LastOrDefault() ?? new CapitalFlow();
            return new NFQuoteSortDesc
            {
                sSecCode = q.sDtSecCode,
                sSecName = q.sSecName,
                fNow = q.fNow,
                fOpen = q.fOpen,
                fHigh = q.fMax,
                fLow = q.fMin,
                fPreClose = q.fClose,
                lVolume = q.lVolume,
                fAmout = q.fAmout,
                fFhsl = q.fFhsl,
                iTime = q.iTime,
                eSecStatus = q.eSecStatus,
                iTpFlag = q.iTpFlag,
                fFiveMinChangeSpeed = Speed(q.sDtSecCode, 5),
                fTenMinChangeSpeed = Speed(q.sDtSecCode, 10),
                fFifteenMinChangeSpeed = Speed(q.sDtSecCode, 15),
                fAppointment = Appointment(q.sDtSecCode),
                fVolumeRatio = VolumeRatio(q),
                fSuperInAmt = flow.fSuperin,
                fSuperOutAmt = flow.fSuperout,
                fBigInAmt = flow.fBigin,
                fBigOutAmt = flow.fBigout,
                mSecAttr = new Dictionary<int, string>(),
            };
        }

        /// <summary>委比 in %: (bid - ask) / (bid + ask) of the volumes queued in the code's Level-2 orders (0 without orders).</summary>
        private float Appointment(string code)
        {
            List<OrderDesc> orders = Data.ReadTable<OrderDesc>("orders", code + ".csv");
            long bid = orders.Where(o => o.iBSFlag == 1).Sum(o => o.lVolume);
            long ask = orders.Where(o => o.iBSFlag == 0).Sum(o => o.lVolume);
            return bid + ask == 0 ? 0f : (float)((bid - ask) * 100.0 / (bid + ask));
        }

        /// <summary>量比: the day's volume (the quote's lots, 100 shares each) over the mean volume (shares) of the up to five day bars before the newest (0 without them).</summary>
        private float VolumeRatio(SecQuote q)
        {
            List<KLineDesc> bars = Data.ReadBars(q.sDtSecCode, (int)E_K_LINE_TYPE.E_KLT_DAY);
            List<KLineDesc> before = bars.Take(bars.Count - 1).Skip(Math.Max(0, bars.Count - 6)).ToList();
            double mean = before.Count == 0 ? 0 : before.Average(b => (double)b.lVolume);
            return mean == 0 ? 0f : (float)(q.lVolume * 100 / mean);
        }

        /// <summary>A plate's row: its quote (quotes.csv, else computed from its members) with its members' counts and leader.</summary>
        private NFQuoteSortDesc PlateRow(string plateCode, string plateName)
        {
            List<SecQuote> members = PlateMembers().Where(m => m.sPlateCode == plateCode)
                .Select(m => _quotes.TryGetValue(m.sDtSecCode, out SecQuote q) ? q : null).Where(q => q != null).ToList();
            NFQuoteSortDesc row = _quotes.TryGetValue(plateCode, out SecQuote own) ? SortRow(own) : new NFQuoteSortDesc
            {
                sSecCode = plateCode,
                sSecName = plateName,
                fPreClose = 1000f,
                fNow = 1000f * (1f + (members.Count == 0 ? 0f : (float)members.Average(q => ChangePct(q.fNow, q.fClose)) / 100f)),
                lVolume = members.Sum(q => q.lVolume),
                fAmout = members.Sum(q => q.fAmout),
                mSecAttr = new Dictionary<int, string>(),
            };
            row.iUpnum = members.Count(q => q.fNow > q.fClose);
            row.iDownnum = members.Count(q => q.fNow < q.fClose);
            row.iFlatNum = members.Count(q => q.fNow == q.fClose);
            row.iUpLimitNum = members.Count(q => ChangePct(q.fNow, q.fClose) >= 9.9);
            SecQuote leader = members.OrderByDescending(q => ChangePct(q.fNow, q.fClose)).FirstOrDefault();
            if (leader != null)
            {
                row.stNFQuoteLeadRiseCode = new NFQuoteLeadCode { sSecCode = leader.sDtSecCode, sSecName = leader.sSecName, fNow = leader.fNow, fPreClose = leader.fClose };
            }
            return row;
        }

        private List<PlateMemberRow> PlateMembers()
        {
            return Data.ReadTable<PlateMemberRow>("plates.csv");
        }

        private List<PlateInfoRow> PlateInfos()
        {
            return Data.ReadTable<PlateInfoRow>("plateinfo.csv");
        }

        private static double ChangePct(float now, float preClose)
        {
            return preClose == 0 ? 0 : (now - preClose) / preClose * 100.0;
        }

        // Codes carry the market (2 digits) and the security type (2 digits) before the exchange code.
        private static string Market(string code) => code != null && code.Length > 4 ? code.Substring(0, 2) : string.Empty;

        private static string SecType(string code) => code != null && code.Length > 4 ? code.Substring(2, 2) : string.Empty;

        private static string Bare(string code) => code != null && code.Length > 4 ? code.Substring(4) : code ?? string.Empty;

        /// <summary>A row of plates.csv: one member stock of a plate.</summary>
        public sealed class PlateMemberRow
        {
            public string sPlateCode { get; set; }

            public string sPlateName { get; set; }

            public string sDtSecCode { get; set; }
        }

        /// <summary>A row of plateinfo.csv: a plate and its kind.</summary>
        public sealed class PlateInfoRow
        {
            public string sDtSecCode { get; set; }

            public string sSecName { get; set; }

            public int eType { get; set; }
        }
    }
}
