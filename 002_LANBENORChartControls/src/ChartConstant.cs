/*
 * Shared constants: a default volume count for trend charts and two string keys.
 */
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class ChartConstant
    {
        public const int CHART_AFTER_VOLUME_NUMBER = 25;//走势图成交量默认显示前25个

        public const string MAGIC_CHANGE = "MagicNineChange";

        public const string BULL_BEAR_PERIOD = "BullBearPeriod";
    }
}
