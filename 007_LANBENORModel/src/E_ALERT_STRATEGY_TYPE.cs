/*
 * Stock alert strategies: odd values mark upward breaks and even values downward ones, paired by
 * moving-average line, ending with the up and down gap alerts at 11 and 12.
 */
namespace LANBENOR.Model
{
    public enum E_ALERT_STRATEGY_TYPE
    {
        E_AS_BREAK_UP_5DAYS_LINE = 1, //向上突破5日均线预警
        E_AS_BREAK_DOWN_5DAYS_LINE = 2,//向下跌破5日均线预警
        E_AS_BREAK_UP_10DAYS_LINE =3,//向上突破10日均线预警
        E_AS_BREAK_DOWN_10DAYS_LINE=4,//向下跌破10日均线预警
        E_AS_BREAK_UP_20DAYS_LINE=5,//向上突破20日均线预警
        E_AS_BREAK_DOWN_20DAYS_LINE=6,//向下跌破20日均线预警
        E_AS_5DAYS_BREAK_UP_10DAYS_LINE=7,//5日线向上突破10日线预警
        E_AS_5DAYS_BREAK_DOWN_10DAYS_LINE=8,//5日线向下跌破10日线预警
        E_AS_5DAYS_BREAK_UP_20DAYS_LINE=9,//5日线向上突破20日线预警
        E_AS_5DAYS_BREAK_DOWN_20DAYS_LINE=10,//5日线向下跌破20日线预警
        E_AS_UP_NOTCH=11,//向上缺口预警
        E_AS_DOWN_NOTCH=12//向下缺口预警
    }
}
