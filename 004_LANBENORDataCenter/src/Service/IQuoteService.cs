using LANBENOR.Core;
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter.Service
{
    public interface IQuoteService
    {
        /// <summary>
        /// 高级订阅（同步）
        /// </summary>
        /// <returns></returns>
        Response<SubInfoRsp> DoSubscrible(SubInfoReq req, QuoteLevel quoteLevel = QuoteLevel.NORMAL, Int32 timeout = 5000);

        /// <summary>
        /// 交易时间(同步)
        /// </summary>
        /// <returns></returns>
        Response<TradingTimeRsp> GetTradingTime();

        /// <summary>
        /// 行情(同步)
        /// </summary>
        /// <param name="stockList">股票列表 sh600400 sh600401</param>
        /// <param name="quoteLevel">行情级别</param>
        /// <returns>行情结构</returns>
        Response<QuoteRsp> GetQuote(List<string> stockList, QuoteLevel quoteLevel = QuoteLevel.NORMAL);

        /// <summary>
        /// 行情(异步)
        /// </summary>
        /// <param name="stockList">股票列表 sh600400 sh600401</param>
        /// <param name="callBack">回调</param>
        /// <param name="quoteLevel">行情级别</param>
        void GetQuoteAsync(List<string> stockList, Action<Response<QuoteRsp>> callBack = null, QuoteLevel quoteLevel = QuoteLevel.NORMAL);

        /// <summary>
        /// K线(同步)
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="startIndex">开始下标</param>
        /// <param name="count">个数</param>
        /// <param name="type">K线类型</param>
        /// <param name="restoration">复权类型</param>
        /// <returns>K线结构</returns>
        Response<KLineRsp> GetKLine(string stockCode, int startIndex, int count, E_K_LINE_TYPE type = E_K_LINE_TYPE.DAY, E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.FORWARD);

        /// <summary>
        /// K线(异步)
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="startIndex">开始下标</param>
        /// <param name="count">个数</param>
        /// <param name="type">K线类型</param>
        /// <param name="restoration">复权类型</param>
        /// <param name="callback">回调</param>
        void GetKLineAsync(string stockCode, int startIndex, int count, E_K_LINE_TYPE type = E_K_LINE_TYPE.DAY, E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.FORWARD, Action<Response<KLineRsp>> callback = null);

        /// <summary>
        /// 分时(同步)
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="trendReqType">请求分时类型</param>
        /// <param name="reqMinute">分时区间</param>
        /// <param name="reqCount">请求个数</param>
        /// <param name="reqDataMinute">数据分钟线</param>
        /// <returns></returns>
        Response<TrendRsp> GetTrend(string stockCode, E_TREND_REQ_TYPE trendReqType = E_TREND_REQ_TYPE.INT_DATE, int reqMinute = 0, int reqCount = 0, int reqDataMinute = 0);

        /// <summary>
        /// Same parameters and defaults as GetTrend, with zero for reqMinute, reqCount and
        /// reqDataMinute, but a separately named method, so callers choose it explicitly rather
        /// than by overload.
        /// </summary>
        Response<TrendRsp> GetTrendSec(string stockCode, E_TREND_REQ_TYPE trendReqType = E_TREND_REQ_TYPE.INT_DATE, int reqMinute = 0, int reqCount = 0, int reqDataMinute = 0);

        /// <summary>
        /// 获取资金大单占比(同步)
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="startIndex">开始下标</param>
        /// <param name="num">请求个数</param>
        /// <param name="type">K线类型</param>
        /// <returns></returns>
        Response<CapitalDDZRsp> GetCapitalDDZ(string stockCode, int startIndex = 0,
                    int num = 1, E_CAPITAL_DDZ_TYPE type = E_CAPITAL_DDZ_TYPE.DAY);

        /// <summary>
        /// 获取股票资金流向(同步)
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="startIndex">开始下标</param>
        /// <param name="num">请求个数</param>
        /// <param name="type">资金流向类型</param>
        /// <returns></returns>
        Response<CapitalFlowRsp> GetCapitalFlow(string stockCode, int startIndex = 0, int num = 5, E_CAPITAL_DDZ_TYPE type = E_CAPITAL_DDZ_TYPE.INT_DATE);

        /// <summary>
        /// 获取板块股票列表
        /// </summary>
        /// <param name="plateCode"></param>
        /// <returns></returns>
        Response<PlateStockListRsp> GetPlateStockList(string plateCode);

        /// <summary>
        /// 获取板块股票列表
        /// </summary>
        /// <param name="plateCode"></param>
        /// <param name="callBack"></param>
        void GetPlateStockListAsync(string plateCode, Action<Response<PlateStockListRsp>> callBack = null);

        /// <summary>
        /// 获取逐笔成交
        /// </summary>
        /// <param name="stockCode">代码</param>
        /// <param name="startIndex">起始</param>
        /// <param name="count">个数</param>
        /// <returns></returns>
        Response<TickRsp> GetTick(string stockCode, int startIndex = 0, int count = 100);

        /// <summary>
        /// 获取逐笔成交
        /// </summary>
        /// <param name="stockCode">代码</param>
        /// <param name="startIndex">起始</param>
        /// <param name="count">个数</param>
        /// <param name="callBack">回调</param>
        void GetTickAsync(string stockCode, int startIndex = 0, int count = 100, Action<Response<TickRsp>> callBack = null);
        /// <summary>
        /// 获取成交价统计
        /// </summary>
        /// <param name="stockCode">代码</param>
        /// <param name="startIndex">起始</param>
        /// <param name="count">个数</param>
        /// <returns></returns>
        Response<PriceTickRsp> GetPriceTick(string stockCode, int startIndex = 0, int count = 100);

        /// <summary>
        /// 获取成交价统计
        /// </summary>
        /// <param name="stockCode">代码</param>
        /// <param name="startIndex">起始</param>
        /// <param name="count">个数</param>
        /// <param name="callBack">回调</param>
        void GetPriceTickAsync(string stockCode, int startIndex = 0, int count = 100, Action<Response<PriceTickRsp>> callBack = null);
        /// <summary>
        /// 键盘精灵服务(异步)
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetKeyboradWizard(SocketReqest<CommonSearchReq> req, Action<Response<CommonSearchRsp>> callBack = null);
        /// <summary>
        /// 获取PC板块行情信息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        void GetPlateQuoteAsync(PlateQuoteReq req, Action<Response<PlateQuoteRsp>> callBack = null);
        /// <summary>
        /// 获取PC板块行情信息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<PlateQuoteRsp> GetPlateQuote(PlateQuoteReq req);
        /// <summary>
        /// 获取资金分布数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetCapitalDetailAsync(CapitalDetailReq req, Action<Response<CapitalDetailRsp>> callBack = null);
        /// <summary>
        /// 获取大单数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetLargeUnitAsync(LargeUnitReq req, Action<Response<LargeUnitRsp>> callBack = null);
        /// <summary>
        /// 获取README文件中指数名称
        /// 异步
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetIndexStocksAsync(GetIndexStocksReq req, Action<Response<GetIndexStocksRsp>> callBack = null);
        /// <summary>
        /// 获取README文件中指数名称
        /// 同步
        /// </summary>
        /// <param name="req"></param>
        Response<GetIndexStocksRsp> GetIndexStocks(GetIndexStocksReq req);
        /// <summary>
        /// 获取行情排序样式
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        void GetPCQuoteSortAsync(NFQuoteSortReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null);
        /// <summary>
        /// 获取行情排序样式
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<NFQuoteSortRsp> GetPCQuoteSort(NFQuoteSortReq req, QuoteLevel level);

        /// <summary>
        /// 获取板块个股排序
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPCQuotePlateStockListSortAsync(NFQuotePlateStockListReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null);
        /// <summary>
        /// 获取板块个股排序
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<NFQuoteSortRsp> GetPCQuotePlateStockListSort(NFQuotePlateStockListReq req, QuoteLevel level = QuoteLevel.NORMAL);


        /// <summary>
        /// 获取自选股个股排序
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPCQuotePortfiliSortAsync(NFQuoteportfiliReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null);
        /// <summary>
        /// 获取自选股个股排序
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<NFQuoteSortRsp> GetPCQuotePortfiliSort(NFQuoteportfiliReq req, QuoteLevel level);
        /// <summary>
        /// 根据个股获取所属板块
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetQuotePlateRankingBySecCodeAsync(NFQuotePCSortRankingReq req, Action<Response<NFQuotePCSortRankingRsp>> callBack = null);
        /// <summary>
        /// 根据个股获取所属板块
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<NFQuotePCSortRankingRsp> GetQuotePlateRankingBySecCode(NFQuotePCSortRankingReq req);

        /// <summary>
        /// 获取指数成分股排序信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPCQuoteIndexStockListSortAsync(NFQuoteIndexStockListReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null);
        /// <summary>
        /// 获取指数成分股排序信息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<NFQuoteSortRsp> GetPCQuoteIndexStockListSort(NFQuoteIndexStockListReq req);

        /// <summary>
        /// 获取节假日
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<HoliDayRsp> GetHoliDay(HoliDayReq req);

        /// <summary>
        /// 获取节假日
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        void GetHoliDayAsync(HoliDayReq req, Action<Response<HoliDayRsp>> callBack = null);

        /// <summary>
        /// 获取节假日
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<HoliDayRsp> GetHoliDayByConf(HoliDayReq req);

        /// <summary>
        /// 获取节假日
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        void GetHoliDayByConfAsync(HoliDayReq req, Action<Response<HoliDayRsp>> callBack = null);

        /// <summary>
        /// 获取标的的WIND码
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        void GetWindCodeListAsync(WindCodeReq req, Action<Response<WindCodeRsp>> callBack = null);

        /// <summary>
        /// 获取逐笔委托
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetLevel2TransAsync(TransReq req, Action<Response<TransRsp>> callBack = null);

        /// <summary>
        /// 获取纯开源扩展出来的股票逐笔信息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<Trans2TickRsp> GetTrans2Tick(Trans2TickReq req);

        /// <summary>
        ///  获取纯开源扩展出来的股票逐笔信息[异步]
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetTrans2Tick(Trans2TickReq req, Action<Response<Trans2TickRsp>> callBack = null);

        /// <summary>
        /// 获取委托队列
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetOrderQueue(OrderQueueReq req, Action<Response<OrderQueueRsp>> callBack = null);

        /// <summary>
        /// 获取PC千档行情数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPCThousandQuote(QueryPCThousandQuoteReq req, Action<Response<QueryThousandQuoteRes>> callBack = null);

        /// <summary>
        /// 获取买卖大单
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetLevel2LargestBidOffer(Level2LargestBidOfferReq req, Action<Response<Level2LargestBidOfferRsp>> callBack = null);

        /// <summary>
        /// 获取纯开源Level2逐笔委托
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void Get_Level2Order(OrderReq req, Action<Response<OrderRsp>> callBack = null);

        /// <summary>
        /// 获取纯开源Level2逐笔成交
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetStockTick(StockTickReq req, Action<Response<StockTickRsp>> callBack = null);

        /// <summary>
        /// 获取纯开源Level2Level2快照
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetStockTrans(StockTransReq req, Action<Response<StockTransRsp>> callBack = null);

        /// <summary>
        /// 获取纯开源Level2Level2快照[同步]
        /// </summary>
        /// <param name="req"></param>
        Response<StockTransRsp> GetStockTrans(StockTransReq req);
        /// <summary>
        /// 获取纯开源扩展出来的股票千档行情
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<QueryThousandQuoteRes> GetThousandQuote(QueryThousandQuoteReq req);

        /// <summary>
        /// 获取纯开源扩展出来的股票千档行情[异步]
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetThousandQuote(QueryThousandQuoteReq req, Action<Response<QueryThousandQuoteRes>> callBack = null);

        /// <summary>
        /// 获取大单追踪
        /// </summary>
        /// <param name="req"></param>
        Response<LargerOrderRsp> GetLargerOrderDetail(LargerOrderReq req);

        /// <summary>
        /// 获取感兴趣的大单结构
        /// </summary>
        /// <param name="req"></param>
        Response<NFCapitalAllDDZRsp> GetNFCapitalAllDDZ(CapitalDDZReq req);

        /// <summary>
        /// 异步
        /// 获取感兴趣的大单结构
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetNFCapitalAllDDZ(CapitalDDZReq req, Action<Response<NFCapitalAllDDZRsp>> callBack = null);

        /// <summary>
        /// 异步
        /// 获取感兴趣的大单结构
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetNFCapitalAllDDZ4Yz(CapitalDDZReq req, Action<Response<NFCapitalAllDDZRsp>> callBack = null);

        /// <summary>
        /// 获取大单净入流细节信息
        /// </summary>
        /// <param name="req"></param>
        Response<CapitalDDZRsp> GetCapitalDDZ(CapitalDDZReq req);

        /// <summary>
        /// 获取大单净入流细节信息[异步]
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetCapitalDDZAsync(CapitalDDZReq req, Action<Response<CapitalDDZRsp>> callBack = null);

        /// <summary>
        ///  获取感兴趣的近5日大单结构[助手-扫盘-盘面资金]
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetNF5DayCapitalAllDDZ(NF5DayCapitalDDZReq req, Action<Response<NF5DayCapitalAllDDZRsp>> callBack = null);

        /// <summary>
        /// 获取近5日大单净入流细节信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetCapitalDDZ5Days(CapitalDDZMultiReq req, Action<Response<CapitalDDZMultiRsp>> callBack = null);


        /// <summary>
        /// 分时(异步)
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        void GetLevel2Trend(TrendReq req, Action<Response<TrendRsp>> callBack = null);

        /// <summary>
        /// 近5日资金数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetLevel2Trend5(L25DTrendReq req, Action<Response<L25DTrendRsp>> callBack = null);

        /// <summary>
        /// 获取主力持仓K线
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetMainPositionKLine(MainPositionKLineReq req, Action<Response<MainPositionRsp>> callBack = null);

        /// <summary>
        /// 获取简单行情信息 (同步)
        /// </summary>
        /// <param name="stockList"></param>
        Response<QuoteSimpleRsp> GetSimpleQuote(List<string> stockList);

        /// <summary>
        /// 获取简单行情信息 (异步)
        /// </summary>
        /// <param name="stockList"></param>
        /// <param name="callBack"></param>
        void GetSimpleQuoteAsync(List<string> stockList, Action<Response<QuoteSimpleRsp>> callBack = null);

        /// <summary>
        /// 获取历史行情
        /// </summary>
        /// <param name="req"></param>
        Response<HisQuoteRsp> GetHisQuote(HisQuoteReq req);

        /// <summary>
        /// 获取历史行情
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetHisQuoteAsync(HisQuoteReq req, Action<Response<HisQuoteRsp>> callBack = null);


        /// <summary>
        /// 港股排行
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetHSHKSort(HSHKSortReq req, Action<Response<HSHKSortRsp>> callBack = null);

        /// <summary>
        /// AH股扩展
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetAHExtend(AHExtendReq req, Action<Response<AHExtendRsp>> callBack = null);

        /// <summary>
        /// 港股个股资金流
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetHSHKSecCapitalKline(HSHKSecCapitalKlineReq req, Action<Response<HSHKSecCapitalKlineRsp>> callBack = null);

        /// <summary>
        /// 获取股票列表(异步)
        /// </summary>
        /// <param name="lDate"></param>
        void GetStockListAsync(long lDate, Action<Response<StockListRsp>> callBack = null);

        /// <summary>
        /// 获取股票列表(同步)
        /// </summary>
        /// <param name="lDate"></param>
        /// <returns></returns>
        Response<StockListRsp> GetStockList(long lDate);
        /// <summary>
        /// 指标加宽接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetWidthIndicator(WidthIndicatorCalcReq req, Action<Response<WidthIndicatorCalcRsp>> callBack = null);

        /// <summary>
        /// 行情适配股票款资金流接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetQuoteAdaptCapitalDDZ(CapitalDDZReq req, Action<Response<QuoteAdaptCapitalDDZRsp>> callBack = null);
        /// <summary>
        /// 行情适配股票款资金流接口(需要同步时用这个)
        /// </summary>
        /// <param name="req"></param>
        Response<QuoteAdaptCapitalDDZRsp> GetQuoteAdaptCapitalDDZ(CapitalDDZReq req);
        /// <summary>
        /// 行情适配股票近5天超大单流入流出接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>

        void GetQuoteAdapt5DayCapitalDDZ(QuoteAdapt5DayCapitalReq req, Action<Response<QuoteAdapt5DayCapitalRsp>> callBack = null);

        /// <summary>
        /// 获取近N天资金散点图数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void getQuoteAdaptNDaysCapitalDDZ(QuoteAdapt5DayCapitalReq req, Action<Response<QuoteAdapt5DayCapitalRsp>> callBack = null);
    }
}
