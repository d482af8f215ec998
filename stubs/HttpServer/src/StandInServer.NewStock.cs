// Stand-in, not the real service: the IPO calendar (ais/newstock/contents: the client puts it under the F10 prefix) from newstock.json of the data folder
// (the rows as the client reads them), picked by the list kind (hasCurPrice: 3 pending listing, 4 STAR
// board, 5 registration-based boards, otherwise all), ordered by tmpMark (a row field, any case; isNew 1
// ascending, otherwise descending) and paged by pageNo/pageSize. Unreadable parameters get code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using LANBENOR.Model.HttpModel;
using Newtonsoft.Json;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        public const string NewStockPath = "ais/newstock/contents";

        private Reply RouteNewStock(Request request)
        {
            if (request.Method != "GET" || request.Path != NewStockPath) return null;
            if (!Int(request, "pageNo", out int pageNo) || !Int(request, "pageSize", out int pageSize) || !Int(request, "isNew", out int direction)
                || !Int(request, "hasCurPrice", out int kind) || pageNo < 1 || pageSize < 1)
            {
                return Json(new NewStock { code = 1, success = "false", msg = "bad paging or list parameters" });
            }
            var rows = JsonConvert.DeserializeObject<List<RowsItem>>(File.ReadAllText(Path.Combine(DataFolder, "newstock.json")))
                .Where(r => InKind(r, kind))
                .ToList();
            request.Query.TryGetValue("tmpMark", out var mark);
            var field = string.IsNullOrEmpty(mark) ? null : typeof(RowsItem).GetProperty(mark, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (field != null)
            {
                rows = (direction == 1
                    ? rows.OrderBy(r => field.GetValue(r, null) as IComparable)
                    : rows.OrderByDescending(r => field.GetValue(r, null) as IComparable)).ToList();
            }
            return Json(new NewStock
            {
                code = 0,
                success = "true",
                data = new Data
                {
                    pageNo = pageNo,
                    pageSize = pageSize,
                    total = rows.Count,
                    pages = (rows.Count + pageSize - 1) / pageSize,
                    rows = rows.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList(),
                },
            });
        }

        private static bool InKind(RowsItem row, int kind)
        {
            var code = row.stockCode ?? string.Empty;
            switch (kind)
            {
                case 3: return row.carryDate == null || row.carryDate.Value.Date > DateTime.Today;
                case 4: return code.StartsWith("688");
                case 5: return code.StartsWith("688") || code.StartsWith("30");
                default: return true;
            }
        }

        private static bool Int(Request request, string name, out int value)
        {
            value = 0;
            return request.Query.TryGetValue(name, out var text) && int.TryParse(text, out value);
        }
    }
}
