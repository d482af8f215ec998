/*
 * Signal groups, each tagged with an EnumSignal attribute that holds a display name and two
 * comma-separated indicator lists. The 暂无 and Default aliases share None's value of 0. TaiFei,
 * MACD and all carry no attribute, so an attribute lookup finds nothing for them.
 */
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    public enum SignalGroupEnum
    {
        [EnumSignal("默认无")]
        None = 0,

        [EnumSignal("长线擒牛", "趋势线,周K趋势线,月K趋势线", "VOL,趋势线,周K趋势线,月K趋势线")]
        BullAndBearSignal = 1,

        [EnumSignal("三斧战法", "趋势线,游资动向,机构控盘", "VOL,趋势线,游资动向,机构控盘")]
        MasterOfTradersSignal = 2,

        [EnumSignal("操盘大师", "趋势线,股性强弱,机构控盘", "VOL,趋势线,股性强弱,机构控盘")]
        MasterOfTraders_OfflineSignal = 3,

        [EnumSignal("趋势宽度", "成交量、宽度蓝短、宽度蓝中、宽度全短、宽度全中", "VOL,趋势线,股性强弱,机构控盘")]
        TrendWidth = 4,
        暂无 = None,
        Default = None,
        TaiFei = 5,
        MACD = 6,
        // Every signal group (multi-stock call-auction setting); new value.
        all = 7
    }
}
