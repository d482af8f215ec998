/*
 * Monitored data kinds 1 to 4. E_MONITOR_DATA_TYPE_MAX is 20, a count per its own comment, not a
 * fifth kind.
 */
namespace LANBENOR.Model
{
    public enum E_MONITOR_DATA_TYPE
    {
        E_MONITOR_DATA_TYPE_VOLUME = 1, //成交量
        E_MONITOR_DATA_TYPE_PRICE = 2, //成交价
        E_MONITOR_DATA_TYPE_RISE = 3,  //涨跌幅
        E_MONITOR_DATA_TYPE_AMOUNT = 4, //成交金额
        E_MONITOR_DATA_TYPE_MAX = 20  //数据类型总数目
    }
}
