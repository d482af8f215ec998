// Stand-in for the market-data server (not the real service): reads the plain files of a data folder.
// Every file is CSV with a header row; a column named like a property of the project's Model class
// sets that property (a list property from its items separated by ';'), other columns are read by name where noted.
//   quotes.csv                  SecQuote columns (sDtSecCode,sSecName,fNow,fOpen,fMax,fMin,fClose,lVolume,fAmout,iTpFlag,
//                               the order book vBuyp,vBuyv,vSellp,vSellv,...) and OtherData columns (stOtherData); volumes in lots
//                               of 100 shares, as the client reads a quote (its K-line loader multiplies them by 100)
//   kline/<code>_<type>.csv     KLineDesc columns, oldest bar first; type: 1min 5min 15min 30min 60min day week month season year; volumes in shares
//   trend/<code>.csv            TrendDesc columns (iMinute,fNow,fAverage,lNowvol,...); volumes in lots, as the quote's (the trend loader subtracts one from the other)
//   tradingtime.csv             eMarketType,eTradingTimeType,eTradingDealType,open,close (open/close as HH:mm of the current day)
//   holidays.csv                date (yyyy-MM-dd),eMarketType (empty: every market)
//   codes.csv                   codeInfo columns (sCode,sName,sSpell,...), the code list of the local search
//   modules.csv                 eModuleType,iVersion
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using LANBENOR.Core;
using LANBENOR.Model;

namespace MarketServer
{
    /// <summary>
    /// The data folder the stand-in answers from. Files are read when a request needs them, so a
    /// changed file is seen by the next request.
    /// </summary>
    public sealed class MarketData
    {
        private static readonly Dictionary<int, string> KLineTypeNames = new Dictionary<int, string>
        {
            [(int)E_K_LINE_TYPE.E_KLT_1_MIN] = "1min",
            [(int)E_K_LINE_TYPE.E_KLT_5_MIN] = "5min",
            [(int)E_K_LINE_TYPE.E_KLT_15_MIN] = "15min",
            [(int)E_K_LINE_TYPE.E_KLT_30_MIN] = "30min",
            [(int)E_K_LINE_TYPE.E_KLT_60_MIN] = "60min",
            [(int)E_K_LINE_TYPE.E_KLT_DAY] = "day",
            [(int)E_K_LINE_TYPE.E_KLT_WEEK] = "week",
            [(int)E_K_LINE_TYPE.E_KLT_MONTH] = "month",
            [(int)E_K_LINE_TYPE.E_KLT_SEASON] = "season",
            [(int)E_K_LINE_TYPE.E_KLT_YEAR] = "year",
        };

        public MarketData(string folder)
        {
            Folder = Path.GetFullPath(folder);
        }

        public string Folder { get; }

        public string QuotesPath => Path.Combine(Folder, "quotes.csv");

        public List<SecQuote> ReadQuotes()
        {
            return Rows(QuotesPath).Select(row =>
            {
                SecQuote quote = Fill<SecQuote>(row);
                quote.stOtherData = Fill<OtherData>(row);
                return quote;
            }).ToList();
        }

        /// <summary>Bars of one code and K-line type, oldest first; none when the type has no file.</summary>
        public List<KLineDesc> ReadBars(string code, int kLineType)
        {
            if (!HasBars(code, kLineType))
            {
                return new List<KLineDesc>();
            }
            return Rows(BarsPath(code, kLineType)).Select(Fill<KLineDesc>).ToList();
        }

        /// <summary>True when the folder holds a bar file of the code and K-line type.</summary>
        public bool HasBars(string code, int kLineType)
        {
            return KLineTypeNames.ContainsKey(kLineType) && File.Exists(BarsPath(code, kLineType));
        }

        private string BarsPath(string code, int kLineType)
        {
            return Path.Combine(Folder, "kline", code + "_" + KLineTypeNames[kLineType] + ".csv");
        }

        public List<TrendDesc> ReadTrend(string code)
        {
            return Rows(Path.Combine(Folder, "trend", code + ".csv")).Select(Fill<TrendDesc>).ToList();
        }

        /// <summary>The sessions of the file placed on the given day.</summary>
        public List<TradingTimeDesc> ReadTradingTimes(DateTime day)
        {
            return Rows(Path.Combine(Folder, "tradingtime.csv")).Select(row =>
            {
                TradingTimeDesc desc = Fill<TradingTimeDesc>(row);
                desc.iOpenTime = TimeStamp(day.Date + TimeSpan.Parse(row["open"], CultureInfo.InvariantCulture));
                desc.iCloseTime = TimeStamp(day.Date + TimeSpan.Parse(row["close"], CultureInfo.InvariantCulture));
                return desc;
            }).ToList();
        }

        /// <summary>
        /// The holidays of a market in a year, each as month*10000 + day*100 (the hour part 0), the
        /// form the client's holiday table reads.
        /// </summary>
        public List<int> ReadHolidays(int marketType, int year)
        {
            return Rows(Path.Combine(Folder, "holidays.csv"))
                .Where(row => !row.TryGetValue("eMarketType", out string market) || market.Length == 0 || int.Parse(market, CultureInfo.InvariantCulture) == marketType)
                .Select(row => DateTime.ParseExact(row["date"], "yyyy-MM-dd", CultureInfo.InvariantCulture))
                .Where(date => date.Year == year)
                .Select(date => date.Month * 10000 + date.Day * 100)
                .ToList();
        }

        public string CodesPath => Path.Combine(Folder, "codes.csv");

        public List<codeInfo> ReadCodes()
        {
            return Rows(CodesPath).Select(Fill<codeInfo>).ToList();
        }

        /// <summary>Version of the code list: the file's last change as yyyyMMddHHmmss, 0 without a file.</summary>
        public long CodesVersion
        {
            get { return File.Exists(CodesPath) ? long.Parse(File.GetLastWriteTime(CodesPath).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) : 0L; }
        }

        public string ModulesPath => Path.Combine(Folder, "modules.csv");

        public List<LANBENOR.Core.ModuleVersion> ReadModules()
        {
            return Rows(ModulesPath).Select(Fill<LANBENOR.Core.ModuleVersion>).ToList();
        }

        /// <summary>Sequence of the module list: the file's last change as MMddHHmmss, 0 without a file.</summary>
        public int ModulesSeq
        {
            get { return File.Exists(ModulesPath) ? int.Parse(File.GetLastWriteTime(ModulesPath).ToString("MMddHHmmss", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) : 0; }
        }

        /// <summary>The rows of a CSV file of the folder (path parts under it) as T; none when the file is missing.</summary>
        public List<T> ReadTable<T>(params string[] path) where T : new()
        {
            return ReadRows(path).Select(Fill<T>).ToList();
        }

        /// <summary>The rows of a CSV file of the folder (path parts under it) as column name to text; none when the file is missing.</summary>
        public List<Dictionary<string, string>> ReadRows(params string[] path)
        {
            return Rows(Path.Combine(new[] { Folder }.Concat(path).ToArray()));
        }

        public static int TimeStamp(DateTime localTime)
        {
            return (int)new DateTimeOffset(localTime).ToUnixTimeSeconds();
        }

        /// <summary>The rows of a CSV file as column name to text ('#' lines skipped); none when the file is missing.</summary>
        private static List<Dictionary<string, string>> Rows(string path)
        {
            var rows = new List<Dictionary<string, string>>();
            if (!File.Exists(path))
            {
                return rows;
            }
            string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#", StringComparison.Ordinal)).ToArray();
            if (lines.Length == 0)
            {
                return rows;
            }
            string[] header = lines[0].Split(',').Select(h => h.Trim()).ToArray();
            foreach (string line in lines.Skip(1))
            {
                string[] cells = line.Split(',');
                var row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < header.Length; i++)
                {
                    row[header[i]] = i < cells.Length ? cells[i].Trim() : string.Empty;
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>A new T with every writable property whose name is a column set from that column.</summary>
        private static T Fill<T>(Dictionary<string, string> row) where T : new()
        {
            T item = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0 || !row.TryGetValue(property.Name, out string text) || text.Length == 0)
                {
                    continue;
                }
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value = type.IsEnum
                    ? Enum.ToObject(type, int.Parse(text, CultureInfo.InvariantCulture))
                    : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? ListOf(type.GetGenericArguments()[0], text)
                    : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                property.SetValue(item, value);
            }
            return item;
        }

        /// <summary>A list column's items, separated by ';'.</summary>
        private static IList ListOf(Type itemType, string text)
        {
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            foreach (string item in text.Split(';'))
            {
                list.Add(Convert.ChangeType(item.Trim(), itemType, CultureInfo.InvariantCulture));
            }
            return list;
        }
    }
}
