/*
 * Each constant's value is spelled exactly like its identifier. Code that matches on the string
 * must use that exact text.
 */
namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 副图图元（指标）的名称
    /// </summary>
    public static class MidLineElementNames
    {
        /// <summary>
        /// The misspelling TITILE appears in both the identifier and the value, so renaming one
        /// alone changes the key string.
        /// </summary>
        public const string BULL_BEAR_CHART_TITILE = "BULL_BEAR_CHART_TITILE";

        public const string BULL_BEAR_ELEMENT_BBPowerLevels = "BULL_BEAR_ELEMENT_BBPowerLevels";

        public const string INCREASE_WIDTH_INDEX = "INCREASE_WIDTH_INDEX";

        public const string WIDTH_INDICATOR_1 = "WIDTH_INDICATOR_1";

        public const string WIDTH_INDICATOR_2 = "WIDTH_INDICATOR_2";

        public const string WIDTH_INDICATOR_2_NAME = "WIDTH_INDICATOR_2_NAME";
    }
}
