namespace LANBENOR.Model
{
    /// <summary>
    /// K线属性
    /// </summary>
    public enum KLPropertyEnum
    {
        /// <summary>
        /// K线
        /// </summary>
        None = 0,
        /// <summary>
        /// 指标编号
        /// </summary>
        IndexWindowNum = 1,
        /// <summary>
        /// 是否全屏
        /// </summary>
        GFullScreen = 2,
        /// <summary>
        /// 缩放等级
        /// </summary>
        ZoomLevel = 3,
        /// <summary>
        /// K线样式
        /// </summary>
        KLineItemStyle = 4,
        /// <summary>
        /// Y轴刻度
        /// </summary>
        YScaleType = 5,
        /// <summary>
        /// 股票终端页状态
        /// </summary>
        StockPageState = 6,
        /// <summary>
        /// K线拖拽
        /// </summary>
        KLineDrag = 7,
        /// <summary>
        /// 最后一根k线是否需要添加
        /// </summary>
        AddLatestLine = 8,
        /// <summary>
        /// 复权类型
        /// </summary>
        Restoration = 9,
        /// <summary>
        /// 年线
        /// </summary>
        DailyLimit = 10,
        /// <summary>
        /// 浮动说明
        /// </summary>
        FloatingSet = 11,
        /// <summary>
        /// 集合竞价
        /// </summary>
        CallAuction = 12,
        /// <summary>
        /// 多股集合竞价
        /// </summary>
        MultipleStocksCallAuction = 13,
        /// <summary>
        /// 显示涨跌幅
        /// </summary>
        ShowUpDown = 14,
        /// <summary>
        /// 手数或金额方式
        /// </summary>
        HandOrAmountWay = 15,
        /// <summary>
        /// 跳空信息，显示在K线图上方
        /// </summary>
        GapInfo = 16,
        restoration = Restoration,
        CallAuctionDisplay = CallAuction,
        CallAuctionDisplayMultiple = MultipleStocksCallAuction,
        HandOrAmount = HandOrAmountWay,
        KLine_FloatingSetting = FloatingSet,
        FullStockScreen = GFullScreen, // 021 spelling: set under this name, read as GFullScreen
    }
}
