
namespace LANBENOR.Model
{
    /// <summary>
    /// 股票接口
    /// </summary>
    public interface IStock
    {
        /// <summary>
        /// 证券代码 000001.SZ
        /// </summary>
        string SecCode { get; set; }

        /// <summary>
        /// 证券名称  平安银行
        /// </summary>
        string StockName { get; set; }

        /// <summary>
        /// 所属分组（选股分组号）
        /// </summary>
        int PickUpGroupID { get; set; }

        /// <summary>
        /// 所属第二分组
        /// </summary>
        int PickUpGroupID1 { get; set; }

        /// <summary>
        /// 入选原因事件
        /// </summary>
        string ReasonEvent { get; set; }
    }

    /// <summary>
    /// 股票数据缓存接口
    /// </summary>
    public interface IStockDataCache : IDataCacheBase, System.IDisposable
    {
        /// <summary>
        /// 证券 代码
        /// </summary>
        string SecCode { get; }

        /// <summary>
        /// 基础信息
        /// </summary>
        SecInfo BaseInfo { get; }

        /// <summary>
        /// 获取指定类型的K线数据加载器
        /// </summary>
        /// <param name="klineType">K线类型</param>
        /// <param name="restoration">复权类型</param>
        /// <returns>加载器</returns>
        IChartDataLoader GetChartDataLoader(E_K_LINE_TYPE klineType, E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.None);

        /// <summary>
        /// 行情
        /// </summary>
        SecQuote Quote { get; }

        /// <summary>
        /// Cache of the related index for this security, typed the same way so index and stock data
        /// can be read through one contract.
        /// </summary>
        IStockDataCache IndexStockData { get; }

        /// <summary>
        /// 获取成交明细数据
        /// </summary>
        /// <param name="startIndex">开始索引</param>
        /// <param name="count">返回最大数量</param>
        /// <returns></returns>
        System.Collections.Generic.List<TickDesc> GetTickDesc(int startIndex = 0, int count = 100);

        /// <summary>
        /// Pages capital DDZ rows by startIndex and reqNum for the given capital type and K-line
        /// period.
        /// </summary>
        System.Collections.Generic.List<CapitalAllDDZDesc> GetCapitalDDZ(E_CAPITAL_DDZ_TYPE capitalType, int startIndex, int reqNum, E_K_LINE_TYPE klineType);

        /// <summary>
        /// 获取板块数据
        /// </summary>
        /// <param name="plateCode"></param>
        /// <param name="sortField"></param>
        /// <param name="sortDir"></param>
        /// <returns></returns>
        System.Collections.Generic.List<NFQuoteSortDesc> GetBlockData(string plateCode, SEC_QUOTE_PCSORT_FIELD sortField = SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG, SEC_QUOTE_PCSORT_DIRECTION sortDir = SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC);

        /// <summary>
        /// 获取财务数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        double GetFinanceData(double index, long start, long end);

        /// <summary>
        /// Timer-driven caches owned by this stock cache; each reports its own Interval and Key for
        /// scheduling.
        /// </summary>
        System.Collections.Generic.List<ITimerDataCache> GetTimerCaches();

        /// <summary>
        /// 复权类型
        /// </summary>
        E_RESTORATION_TYPE Restoration { get; }
    }

    /// <summary>
    /// 股票提醒接口
    /// </summary>
    public interface IStockRemind
    {
        /// <summary>
        /// 提醒背景
        /// </summary>
        System.Windows.Media.Brush RemindBackground { get; set; }

        /// <summary>
        /// 当前行情是否变强了、变大了
        /// </summary>
        bool IsWorthChanged { get; set; }

        /// <summary>
        /// 更新时间戳
        /// </summary>
        int Timestamp { get; set; }
    }
}
