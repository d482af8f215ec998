using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Shared base data: the code table grouped by security type (from the local TCodeInfo
    /// table), plate statistics, the user's watchlist (kept on the server and cached in the user
    /// folder) and the user's custom alerts.
    /// </summary>
    internal sealed class BaseData : IBaseData
    {
        /// <summary>
        /// Most stocks one list (the main list or a group) may hold.
        /// </summary>
        private const int MaxSelfStockCount = 500;

        private readonly object _lock = new object();
        private Dictionary<SecType, List<MQuote>> _baseStockInfo;
        private List<MPlateCategory> _plateCategories;
        private Dictionary<string, string> _shortSpells;
        private AsyncBaseBlockInfo _asyncBaseBlockInfo;
        private ProSecInfoList _selfSelectedStock = NewProSecInfoList();

        public int NextVersion { get; set; }

        /// <summary>
        /// Made on first use, as are the plate categories: their item types carry WPF members,
        /// which a service created at start must not load.
        /// </summary>
        public Dictionary<SecType, List<MQuote>> BaseStockInfo
        {
            get { return _baseStockInfo ?? (_baseStockInfo = new Dictionary<SecType, List<MQuote>>()); }
        }

        public Action<CommandEnum, GroupInfo> SelfStockUpdated { get; set; }

        /// <summary>
        /// Made on first use: it listens to the quote socket, which exists only after Init.
        /// </summary>
        public AsyncBaseBlockInfo AsyncBaseBlockInfo
        {
            get
            {
                lock (_lock)
                {
                    return _asyncBaseBlockInfo ?? (_asyncBaseBlockInfo = new AsyncBaseBlockInfo());
                }
            }
        }

        public ProSecInfoList SelfSelectedStock
        {
            get { return _selfSelectedStock; }
        }

        public List<MPlateCategory> PlateCategories
        {
            get { return _plateCategories ?? (_plateCategories = new List<MPlateCategory>()); }
        }

        public Dictionary<string, SecStatInfo> SecStatInfoDic { get; private set; } = new Dictionary<string, SecStatInfo>();

        public List<StockCustomAlert> UserCustomAlertInfo { get; } = new List<StockCustomAlert>();

        public Action<CommandEnum, List<string>> MarketWarningUpdate { get; set; }

        private static ProSecInfoList NewProSecInfoList()
        {
            return new ProSecInfoList { vProSecInfo = new List<ProSecInfo>(), vGroupInfo = new List<GroupInfo>() };
        }

        private static string SelfStockFile
        {
            get { return Path.Combine(SQLiteManager.GlobalUserCachePath, "SelfSelectedStock_" + (DataCenterContext.AccountInfo?.iAccountId ?? 0) + ".dat"); }
        }

        /// <summary>
        /// Loads the code table, the plate statistics and the watchlist (first the cached copy,
        /// then the server's); when the watchlist is replaced, listeners of SelfStockUpdated hear
        /// Update with no group, as after a save of the whole list.
        /// </summary>
        public void LoadBaseData()
        {
            var codes = DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>() ?? new List<TCodeInfo>();
            _baseStockInfo = codes.GroupBy(c => c.sCode.GetSecType())
                .ToDictionary(g => g.Key, g => g.Select(c => new MQuote(c.sCode) { StockName = c.sName }).ToList());
            _shortSpells = null;

            var statRsp = new ServiceRequest<SecStatInfoReq, SecStatInfoRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_SECSTATINFO).Send(new SecStatInfoReq());
            if (statRsp?.Data?.vSecStatInfo != null)
            {
                var dic = new Dictionary<string, SecStatInfo>();
                statRsp.Data.vSecStatInfo.Where(s => s?.sSecCode != null).ToList().ForEach(s => dic[s.sSecCode] = s);
                SecStatInfoDic = dic;
            }

            var before = _selfSelectedStock;
            var cached = ReadSelfStock();
            if (cached != null)
            {
                _selfSelectedStock = cached;
            }
            var portfolio = DataCenterContext.Get<IPortfolioService>().QueryPortfolio();
            if (portfolio != null && portfolio.ErrorCode == 0 && portfolio.Data?.stProSecInfoList != null)
            {
                var list = portfolio.Data.stProSecInfoList;
                list.vProSecInfo = list.vProSecInfo ?? new List<ProSecInfo>();
                list.vGroupInfo = list.vGroupInfo ?? new List<GroupInfo>();
                _selfSelectedStock = list;
                StoreSelfStockData();
            }
            if (_selfSelectedStock != before)
            {
                SelfStockUpdated?.Invoke(CommandEnum.Update, null);
            }
        }

        public List<MQuote> GetBaseStockInfo(SecType type, E_MARKET_TYPE markType = E_MARKET_TYPE.COMMON)
        {
            if (!BaseStockInfo.TryGetValue(type, out List<MQuote> list))
            {
                return new List<MQuote>();
            }
            return markType == E_MARKET_TYPE.COMMON ? list : list.Where(q => ComponetConvert.GetMarketType(q.SecCode) == markType).ToList();
        }

        public Response<StockPlateDetailRsp> GetStockPlateDetail(string stockCode)
        {
            return new ServiceRequest<StockPlateDetailReq, StockPlateDetailRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_STOCKPLATEDETAIL).Send(PlateDetailReq(stockCode));
        }

        public void GetStockPlateDetailAsync(string stockCode, Action<Response<StockPlateDetailRsp>> callBack = null)
        {
            new ServiceRequest<StockPlateDetailReq, StockPlateDetailRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_STOCKPLATEDETAIL).SendAsync(PlateDetailReq(stockCode), callBack);
        }

        private static StockPlateDetailReq PlateDetailReq(string stockCode)
        {
            return new StockPlateDetailReq { vDtSecCode = new List<string> { stockCode } };
        }

        /// <summary>
        /// Writes the watchlist, in its wire encoding, to the user's cache folder.
        /// </summary>
        public void StoreSelfStockData()
        {
            try
            {
                var os = new ProtocolEncodeStream();
                _selfSelectedStock.WriteTo(os);
                Directory.CreateDirectory(SQLiteManager.GlobalUserCachePath);
                File.WriteAllBytes(SelfStockFile, os.ToByteArray());
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
            }
        }

        private static ProSecInfoList ReadSelfStock()
        {
            try
            {
                if (!File.Exists(SelfStockFile))
                {
                    return null;
                }
                var list = NewProSecInfoList();
                list.ReadFrom(new ProtocolDecodeStream(File.ReadAllBytes(SelfStockFile)));
                list.vProSecInfo = list.vProSecInfo ?? new List<ProSecInfo>();
                list.vGroupInfo = list.vGroupInfo ?? new List<GroupInfo>();
                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
                return null;
            }
        }

        public SecQuote GetIndexQuote(string stockCode)
        {
            return QuoteCore.GetQuote(stockCode);
        }

        public void GetFinanceAsync(FinanceReq req, Action<Response<FinanceRsp>> callBack = null)
        {
            new ServiceRequest<FinanceReq, FinanceRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_FINANCE).SendAsync(req, callBack);
        }

        /// <summary>
        /// Add and Update put the alert in place of the stocks' present alerts, Delete only removes
        /// those; listeners of MarketWarningUpdate hear the command and the stocks.
        /// </summary>
        public void UpdateUserCustomAlertInfo(List<string> stocks, CommandEnum command, StockCustomAlert alert, List<StockCustomAlert> source = null)
        {
            var target = source ?? UserCustomAlertInfo;
            stocks = stocks ?? new List<string>();
            lock (_lock)
            {
                target.RemoveAll(a => stocks.Contains(a.sDtSecCode));
                if ((command == CommandEnum.Add || command == CommandEnum.Update) && alert != null)
                {
                    target.Add(alert);
                }
            }
            MarketWarningUpdate?.Invoke(command, stocks);
        }

        /// <summary>
        /// The short spell of the stock named stockName from the code table; a spell the caller
        /// already has is returned as it is, an unknown name gives an empty string.
        /// </summary>
        public string GetShortSpell(string stockName, string shortSpell = null)
        {
            if (!string.IsNullOrEmpty(shortSpell) || string.IsNullOrEmpty(stockName))
            {
                return shortSpell ?? string.Empty;
            }
            var spells = _shortSpells;
            if (spells == null)
            {
                spells = new Dictionary<string, string>();
                foreach (var code in DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>() ?? new List<TCodeInfo>())
                {
                    if (!string.IsNullOrEmpty(code.sName) && !spells.ContainsKey(code.sName))
                    {
                        spells[code.sName] = code.sSpell;
                    }
                }
                _shortSpells = spells;
            }
            return spells.TryGetValue(stockName, out string spell) ? spell ?? string.Empty : string.Empty;
        }

        public bool CheckAmount(string groupId, int addNum)
        {
            return Held(groupId).Count + addNum <= MaxSelfStockCount;
        }

        /// <summary>
        /// Counts only the codes the list does not hold yet.
        /// </summary>
        public bool CheckAmount(string groupId, List<string> codeList)
        {
            var held = Held(groupId);
            var added = (codeList ?? new List<string>()).Distinct().Count(c => !held.Contains(c));
            return held.Count + added <= MaxSelfStockCount;
        }

        /// <summary>
        /// The codes, not deleted, of the main list (empty groupId) or of the group.
        /// </summary>
        private HashSet<string> Held(string groupId)
        {
            var list = _selfSelectedStock;
            if (string.IsNullOrEmpty(groupId))
            {
                return new HashSet<string>((list.vProSecInfo ?? new List<ProSecInfo>()).Where(s => !s.isDel).Select(s => s.sDtSecCode));
            }
            var group = list.vGroupInfo?.FirstOrDefault(g => g.sGroupId == groupId);
            return new HashSet<string>((group?.vGroupSecInfo ?? new List<GroupSecInfo>()).Where(s => !s.isDel).Select(s => s.sDtSecCode));
        }

        /// <summary>
        /// ChiNext: a Shenzhen code whose number starts with 30.
        /// </summary>
        public bool CheckIsCYB(string stockCode)
        {
            return ComponetConvert.GetMarketType(stockCode) == E_MARKET_TYPE.E_MT_SZ
                && (ComponetConvert.GetStockCode(stockCode) ?? string.Empty).StartsWith("30");
        }
    }
}
