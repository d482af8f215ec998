// Stand-in for the market server's condition stock selection (conditionselect) and strategy selection
// (StrategySelect) servants (not the real services). Data files in the data folder:
//   conditionselect_factors.csv  a main factor a line: the quote field it reads (field), where it is shown (iType 1: conditions, 2: regions)
//                                and whether its values are kept from the result list (bHiddenData 1)
//   conditionselect_conditions.csv  a selectable condition a line: its factor and the range [min, max] of the field
//   conditionselect_quotas.csv  a classic strategy a line: its conditions (ids separated by |)
//   strategyselect.csv  a strategy of a strategy page (iType) a line: its conditions
// A selection keeps the stocks of quotes.csv whose quote fields lie in every condition's range; a
// region selection those whose day bars (kline/<code>_day.csv) in the asked dates average a field in
// every condition's range. A strategy's detail lists the stocks its conditions select, with a column
// per condition.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string ConditionSelectServant = "conditionselect";
        private const string StrategySelectServant = "StrategySelect";
        private const int DoubleValue = (int)E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_DOUBLE;

        private void RegisterConditionSelect(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[ConditionSelectServant + "/getFactorInitData"] = p => new FactorInitResp { vtFactors = Factors() };
            handlers[ConditionSelectServant + "/getQuotaInitData"] = p => GetQuotaInitData();
            handlers[ConditionSelectServant + "/getSelectionStock"] = p => GetSelectionStock(p.Get(Const.REQ, new SelectionStockReq()));
            handlers[ConditionSelectServant + "/getRegionSelectionStock"] = p => GetRegionSelectionStock(p.Get(Const.REQ, new RegionSelectionStockReq()));
            handlers[StrategySelectServant + "/getStrategySelectList"] = p => GetStrategySelectList(p.Get(Const.REQ, new StrategySelectReq()));
            handlers[StrategySelectServant + "/getStrategyPCDetail"] = p => GetStrategyPCDetail(p.Get(Const.REQ, new StraPCDetailReq()));
        }

        private List<MainFactorDesc> Factors()
        {
            List<Dictionary<string, string>> conditions = Data.ReadRows("conditionselect_conditions.csv");
            return Data.ReadRows("conditionselect_factors.csv").Select(f => new MainFactorDesc
            {
                iFactorID = Int(f["iFactorID"]),
                sMainFactorName = f["sMainFactorName"],
                sFactorClassName = f["sFactorClassName"],
                sFactorUnit = f["sFactorUnit"],
                iDecimal = Int(f["iDecimal"]),
                iType = Int(f["iType"]),
                bHiddenData = f["bHiddenData"] == "1",
                dMultiple = 1,
                vtSubFactors = conditions.Where(c => c["iMainFactorId"] == f["iFactorID"]).Select(c => new SubFactorDesc
                {
                    iId = Int(c["iId"]),
                    iMainFactorId = Int(c["iMainFactorId"]),
                    sSelectionCondName = c["sSelectionCondName"],
                    sGiftCode = string.Empty,
                }).ToList(),
            }).ToList();
        }

        private QuotaInitResp GetQuotaInitData()
        {
            Dictionary<string, string> names = Data.ReadRows("conditionselect_conditions.csv").ToDictionary(c => c["iId"], c => c["sSelectionCondName"]);
            return new QuotaInitResp
            {
                vtFactors = Data.ReadRows("conditionselect_quotas.csv").Select(q => new MainQuotaDesc
                {
                    iId = Int(q["iId"]),
                    sQuotaName = q["sQuotaName"],
                    sQuotaClass = q["sQuotaClass"],
                    sQuotaClassDesc = q["sQuotaClassDesc"],
                    sSimpleDesc = q["sSimpleDesc"],
                    sDesc = q["sDesc"],
                    vtSubQuotaDesc = Ids(q["conditions"]).Select(id => new SubQuotaDesc { iSubId = id, sFactorName = names[id.ToString(CultureInfo.InvariantCulture)] }).ToList(),
                }).ToList(),
                mapClass2Icon = new Dictionary<string, string>(),
            };
        }

        /// <summary>The stocks meeting every asked condition (or, with none asked, the strategy iQuotaId's), each with the values it was judged on.</summary>
        private SelectionStockResp GetSelectionStock(SelectionStockReq req)
        {
            List<int> ids = req.vtFactors?.Count > 0
                ? req.vtFactors
                : Ids(Data.ReadRows("conditionselect_quotas.csv").FirstOrDefault(q => Int(q["iId"]) == req.iQuotaId)?["conditions"]);
            return new SelectionStockResp
            {
                vtStockList = Select(ids).Select(s => new StockData
                {
                    sStockCode = s.Item1.sDtSecCode,
                    vtFactorValues = s.Item2.Select(v => new FactorData { iFactorId = v.Key, stValue = new ValueInfo { eValueType = DoubleValue, dOut = v.Value } }).ToList(),
                }).ToList(),
            };
        }

        private RegionSelectionStockResp GetRegionSelectionStock(RegionSelectionStockReq req)
        {
            return new RegionSelectionStockResp
            {
                vtStockList = Select(req.vtFactors ?? new List<int>(), quote => Data.ReadBars(quote.sDtSecCode, (int)E_K_LINE_TYPE.E_KLT_DAY)
                        .Where(bar => bar.lYmd >= req.iBeginData && bar.lYmd <= req.iEndDate)
                        .Select(bar => { bar.lVolume /= 100; return bar; }) // the bars count shares, quotes and conditions lots
                        .Cast<object>()
                        .ToList())
                    .Select(s => new StockData
                    {
                        sStockCode = s.Item1.sDtSecCode,
                        vtFactorValues = s.Item2.Select(v => new FactorData { iFactorId = v.Key, stValue = new ValueInfo { eValueType = DoubleValue, dOut = v.Value } }).ToList(),
                    }).ToList(),
            };
        }

        /// <summary>The stocks the strategy's conditions select, a column (field) per condition, dated today.</summary>
        private StraPCDetailRsp GetStrategyPCDetail(StraPCDetailReq req)
        {
            Dictionary<string, string> strategy = Data.ReadRows("strategyselect.csv").FirstOrDefault(s => Int(s["iStrategyId"]) == req.iType);
            List<int> ids = Ids(strategy?["conditions"]);
            Dictionary<string, Dictionary<string, string>> factors = Data.ReadRows("conditionselect_factors.csv").ToDictionary(f => f["iFactorID"]);
            List<Dictionary<string, string>> conditions = Data.ReadRows("conditionselect_conditions.csv").Where(c => ids.Contains(Int(c["iId"]))).ToList();
            DateTime today = DateTime.Today;
            return new StraPCDetailRsp
            {
                vtFieldAttr = conditions.Select(c => new FieldAttr
                {
                    iFieldId = Int(c["iId"]),
                    sName = factors[c["iMainFactorId"]]["sMainFactorName"],
                    sUnit = factors[c["iMainFactorId"]]["sFactorUnit"],
                    iDecimal = Int(factors[c["iMainFactorId"]]["iDecimal"]),
                    iValueType = (int)E_STRATEGY_FIELD_VALUE_TYPE.E_SFVT_DOUBLE,
                }).ToList(),
                vtStraData = Select(ids).Select(s => new StraStockData
                {
                    sCode = s.Item1.sDtSecCode,
                    vtData = s.Item2.Select(v => new StrategyFieldValue { iType = (int)E_STRATEGY_FIELD_VALUE_TYPE.E_SFVT_DOUBLE, iFieldId = v.Key, dDoubValue = v.Value }).ToList(),
                }).ToList(),
                vDate = new List<int> { today.Year * 10000 + today.Month * 100 + today.Day },
            };
        }

        private StrategySelectRsp GetStrategySelectList(StrategySelectReq req)
        {
            return new StrategySelectRsp
            {
                vStrategySelectList = Data.ReadRows("strategyselect.csv").Where(s => Int(s["iType"]) == req.iType).Select(s => new StrategySelectItem
                {
                    iStrategyId = Int(s["iStrategyId"]),
                    sStrategyName = s["sStrategyName"],
                    sIntroduction = s["sIntroduction"],
                    sQuotaId = s["sQuotaId"],
                    sProductId = s["sQuotaId"],
                    bAuth = false,
                    vCodeItem = Select(Ids(s["conditions"])).Select(x => new stCodeItem
                    {
                        sCode = x.Item1.sDtSecCode,
                        sName = x.Item1.sSecName,
                        fChg = x.Item1.fClose == 0 ? 0 : (x.Item1.fNow - x.Item1.fClose) / x.Item1.fClose * 100,
                    }).ToList(),
                }).ToList(),
            };
        }

        /// <summary>
        /// The stock quotes whose factor fields lie in the range of every condition, with each condition's
        /// value: the quote's field, or with records given, the field's average over the stock's
        /// records (none: not selected).
        /// </summary>
        private List<Tuple<SecQuote, Dictionary<int, double>>> Select(List<int> conditionIds, Func<SecQuote, List<object>> records = null)
        {
            Dictionary<string, Dictionary<string, string>> factors = Data.ReadRows("conditionselect_factors.csv").ToDictionary(f => f["iFactorID"]);
            List<Dictionary<string, string>> conditions = Data.ReadRows("conditionselect_conditions.csv")
                .Where(c => conditionIds.Contains(Int(c["iId"])))
                .ToList();
            var selected = new List<Tuple<SecQuote, Dictionary<int, double>>>();
            if (conditions.Count == 0)
            {
                return selected;
            }
            // Conditions select stocks: indices and plates in the quote file are no candidates.
            foreach (SecQuote quote in _quotes.Values.Where(q => q.StockType == E_SEC_TYPE.E_ST_STOCK).OrderBy(q => q.sDtSecCode))
            {
                List<object> rows = records == null ? new List<object> { quote } : records(quote);
                var values = rows.Count > 0 ? new Dictionary<int, double>() : null;
                foreach (Dictionary<string, string> condition in rows.Count > 0 ? conditions : new List<Dictionary<string, string>>())
                {
                    PropertyInfo field = rows[0].GetType().GetProperty(factors[condition["iMainFactorId"]]["field"]);
                    double value = rows.Average(row => Convert.ToDouble(field.GetValue(row), CultureInfo.InvariantCulture));
                    if (value < Double(condition["min"]) || value > Double(condition["max"]))
                    {
                        values = null;
                        break;
                    }
                    values[Int(condition["iId"])] = value;
                }
                if (values != null && values.Count == conditions.Count)
                {
                    selected.Add(Tuple.Create(quote, values));
                }
            }
            return selected;
        }

        private static List<int> Ids(string text)
        {
            return (text ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(Int).ToList();
        }

        private static int Int(string text)
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static double Double(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
