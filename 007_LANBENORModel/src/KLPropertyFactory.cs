/*
 * Maps a KLPropertyEnum to the typed setting class that holds its value, falling back to
 * KLPropertyDefault for None and for any name without its own case. Only IndexWindowNum uses
 * lineType; the other cases ignore it. Each object comes out of its constructor in Added status
 * with its own default value already set.
 */
namespace LANBENOR.Model
{

    /// <summary>
    /// K线设置属性数据表工厂
    /// </summary>
    public class KLPropertyFactory
    {
        /// <summary>
        /// 初始化 <see cref="KLPropertyFactory"/> 类的新实例。
        /// </summary>
        public KLPropertyFactory()
        {
        }

        /// <summary>
        /// The create k line property
        /// </summary>
        /// <param name="kLProperty">K线设置属性</param>
        /// <param name="lineType">K线类型</param>
        /// <returns>返回生成的K线设置属性数据表</returns>
        public static IKLPropertyModel CreateKLProperty(KLPropertyEnum kLProperty, E_K_LINE_TYPE lineType = E_K_LINE_TYPE.E_TREND)
        {
            // Case order has no effect in a C# switch, so the default label placed before None
            // does not hide it; both return the same KLPropertyDefault.
            switch (kLProperty)
            {
                case KLPropertyEnum.IndexWindowNum:
                    // The line type picks the default chart list: SEC and VOL for E_TREND, MACD
                    // and KDJ otherwise.
                    return new KLPropertyIndexWindsNum(lineType);
                case KLPropertyEnum.GFullScreen:
                    return new KLPropertyFullScreen();
                case KLPropertyEnum.ZoomLevel:
                    return new KLPropertyZoomLevel();
                case KLPropertyEnum.KLineItemStyle:
                    return new KLPropertyItemStyle();
                case KLPropertyEnum.YScaleType:
                    return new KLPropertyScaleType();
                case KLPropertyEnum.StockPageState:
                    return new KLPropertyPageState();
                case KLPropertyEnum.KLineDrag:
                    return new KLPropertyDrag();
                case KLPropertyEnum.AddLatestLine:
                    return new KLPropertyAddLatestLine();
                case KLPropertyEnum.Restoration:
                    return new KLPropertyRestoration();
                case KLPropertyEnum.FloatingSet:
                    return new KLPropertyFloatingSet();
                case KLPropertyEnum.CallAuction: // 集合竞价
                    return new KLPropertyCallAuction();
                case KLPropertyEnum.MultipleStocksCallAuction: // 多股集合竞价
                    return new KLPropertyMultipleStocksCallAuction();
                case KLPropertyEnum.DailyLimit: // 涨跌停
                    return new KLPropertyDailyLimit();
                case KLPropertyEnum.ShowUpDown: // 是否显示涨跌幅
                    return new KLPropertyShowUpDown();
                case KLPropertyEnum.HandOrAmountWay: // 单位
                    return new KLPropertyHandOrAmountWay();
                case KLPropertyEnum.GapInfo:
                    return new KLPropertyGapInfo();
                default:
                    // Names without their own case get a string-typed setting whose default value
                    // is null.
                    return new KLPropertyDefault(kLProperty);
                case KLPropertyEnum.None:
                    return new KLPropertyDefault(kLProperty);
            }
        }
    }
}
