using LANBENOR.Core;
using System;
using System.Collections.Generic;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Shared base security data and the user's watchlist groups. Members that take a callback
    /// return nothing and deliver their result through it.
    /// </summary>
    public interface IBaseData
    {
        /// <summary>
        /// Settable by callers, so whoever writes a new value must keep it in step with the data it
        /// versions.
        /// </summary>
        int NextVersion { get; set; }
        /// <summary>
        /// Keyed by security type. GetBaseStockInfo narrows one of these lists further by market
        /// type.
        /// </summary>
        Dictionary<SecType, List<MQuote>> BaseStockInfo { get; }

        /// <summary>
        /// Raised with the command and the affected group when a watchlist group changes. It is a
        /// settable delegate, not an event, so assigning it replaces any earlier handler.
        /// </summary>
        Action<CommandEnum, GroupInfo> SelfStockUpdated { get; set; }

        AsyncBaseBlockInfo AsyncBaseBlockInfo { get; }

        ProSecInfoList SelfSelectedStock { get; }

        List<MPlateCategory> PlateCategories { get; }

        /// <summary>
        /// 基础板块数据
        /// </summary>
        Dictionary<string, SecStatInfo> SecStatInfoDic { get; }

        /// <summary>
        /// Fills the base data members. Call it before reading them.
        /// </summary>
        void LoadBaseData();

        /// <summary>
        /// 获取基础数据
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="markType">市场类型</param>
        /// <returns>基础数据</returns>
        List<MQuote> GetBaseStockInfo(SecType type, E_MARKET_TYPE markType = E_MARKET_TYPE.COMMON);

        /// <summary>
        /// 查询证券所属板块信息
        /// </summary>
        /// <param name="stockCode">查询股票代码</param>
        /// <returns></returns>
        Response<StockPlateDetailRsp> GetStockPlateDetail(string stockCode);

        /// <summary>
        /// 查询证券所属板块信息
        /// </summary>
        /// <param name="stockCode">查询股票代码</param>
        /// <param name="callBack">回调</param>
        /// <returns></returns>
        void GetStockPlateDetailAsync(string stockCode, Action<Response<StockPlateDetailRsp>> callBack = null);

        /// <summary>
        /// 保存自选股数据
        /// </summary>
        void StoreSelfStockData();

        /// <summary>
        /// 根据指数编码获取指数实时数据
        /// </summary>
        /// <param name="stockCode">编码</param>
        /// <returns></returns>
        SecQuote GetIndexQuote(string stockCode);

        /// <summary>
        /// 查询财务数据
        /// </summary>
        /// <param name="req">请求</param>
        /// <param name="callBack">回调</param>
        void GetFinanceAsync(FinanceReq req, Action<Response<FinanceRsp>> callBack = null);

        /// <summary>
        /// 用户自定义预警
        /// </summary>
        List<StockCustomAlert> UserCustomAlertInfo { get; }

        /// <summary>
        /// Settable delegate that carries the command and the affected stock codes. Assigning it
        /// replaces any earlier handler.
        /// </summary>
        Action<CommandEnum, List<string>> MarketWarningUpdate { get; set;}

        /// <summary>
        /// Applies the command to the given stocks with the given alert. When source is null, the
        /// list to change is left to the implementation.
        /// </summary>
        void UpdateUserCustomAlertInfo(List<string> stocks, CommandEnum command, StockCustomAlert alert, List<StockCustomAlert> source = null);

        /// <summary>
        /// 根据股票名称获取股票简拼,沪市格式：600000_pfyh,深市格式：000001_payh
        /// </summary>
        /// <param name="stockName">股票名称</param>
        /// <returns>股票简拼</returns>
        string GetShortSpell(string stockName, string shortSpell = null);

        /// <summary>
        /// 根据分组ID检查是否满足添加该数量的股票
        /// </summary>
        /// <param name="groupId">groupId</param>
        /// <param name="addNum">添加数量</param>
        /// <returns></returns>
        bool CheckAmount(string groupId, int addNum);

        /// <summary>
        /// 根据分组ID检查是否满足添加该数量的股票
        /// </summary>
        /// <param name="groupId">groupId</param>
        /// <param name="codeList">添加列表</param>
        /// <returns></returns>
        bool CheckAmount(string groupId, List<string> codeList);

        /// <summary>
        /// Takes a single stock code and answers yes or no for it.
        /// </summary>
        bool CheckIsCYB(string stockCode);
    }
}
