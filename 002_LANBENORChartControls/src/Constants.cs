/*
 * String keys for the bull-bear indicator, one locating its model in extra data and three naming
 * its stored formula arguments and offset.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 牛熊指标用的键：ExtraData 中的模型键，CoreContext.BullBearFormulaValue 中的参数键
    /// </summary>
    internal static class Constants
    {
        public const string BullBearExtraDataModelKey = "BullBearExtraDataModel";

        public const string BullBearFormulaArgs = "BullBearFormulaArgs";

        public const string BullBearFormul_ArgsForB = "BullBearFormulaArgsForB";

        public const string BullBearFormulaOffsetB = "BullBearFormulaOffsetB";
    }
}
