// Stand-in for the market-data server's northbound ranking servant "HshkSort" (not the real service): the
// connect holdings of the data folder's hshk/hshk.csv (HSHKSortDesc columns, market SH or SZ, iTradeDate),
// picked by sort set, ordered by the asked field and paged per request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        // HSHKSortDesc's properties in wire-tag order: sort field N (SEC_HSHK_SORT_FIELD) is the one at tag N.
        private static readonly string[] HshkSortFields =
        {
            "sSecCode", "sSecName", "fQuoteChange", "fNow", "fVolRatio", "fAmount", "fLastOnlyAmount", "lLastOnlyVol",
            "lPosition", "fRatioInCA", "fRatioInALL", "fLastIncPositionRatio", "f5DayIncPositionRatio", "f20DayIncPositionRatio",
            "f60DayIncPositionRatio", "fYearIncPositionRatio", "fHoldStockCZ", "fTotalStockCost", "fProfitLossRatio", "fPERatio",
            "fPBRatio", "fTotalMarketCZ", "fCirculationCZ",
        };

        private void RegisterHshkSort(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers["HshkSort/getHSHKSort"] = p => GetHshkSort(p.Get(Const.REQ, new HSHKSortReq()));
        }

        /// <summary>
        /// Sort set 1: Shanghai connect, 2: Shenzhen, 3: both. A field outside the list (the default -1)
        /// keeps the file's order; eSortDir 1 is ascending, otherwise descending. iWantNum 0: all from iStartIdx.
        /// </summary>
        private HSHKSortRsp GetHshkSort(HSHKSortReq req)
        {
            var rows = Data.ReadRows("hshk", "hshk.csv")
                .Where(r => req.iSortSet == 3 || (req.iSortSet == 1 && r["market"] == "SH") || (req.iSortSet == 2 && r["market"] == "SZ"))
                .ToList();
            var items = rows.Select(HshkItem).ToList();
            if (req.eSortField >= 0 && req.eSortField < HshkSortFields.Length)
            {
                PropertyInfo field = typeof(HSHKSortDesc).GetProperty(HshkSortFields[req.eSortField]);
                items = (req.eSortDir == 1
                    ? items.OrderBy(x => field.GetValue(x, null) as IComparable)
                    : items.OrderByDescending(x => field.GetValue(x, null) as IComparable)).ToList();
            }
            int total = items.Count;
            items = items.Skip(Math.Max(0, req.iStartIdx)).ToList();
            if (req.iWantNum > 0)
            {
                items = items.Take(req.iWantNum).ToList();
            }
            return new HSHKSortRsp
            {
                vHSHKSortDesc = items,
                iTotalNum = total,
                iTradeDate = rows.Count == 0 ? 0 : rows.Max(r => int.Parse(r["iTradeDate"], CultureInfo.InvariantCulture)),
            };
        }

        private static HSHKSortDesc HshkItem(Dictionary<string, string> row)
        {
            var item = new HSHKSortDesc();
            foreach (string name in HshkSortFields)
            {
                PropertyInfo property = typeof(HSHKSortDesc).GetProperty(name);
                if (row.TryGetValue(name, out string text) && text.Length > 0)
                {
                    property.SetValue(item, Convert.ChangeType(text, property.PropertyType, CultureInfo.InvariantCulture), null);
                }
            }
            return item;
        }
    }
}
