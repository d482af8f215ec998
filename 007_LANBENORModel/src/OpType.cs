using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    /// <summary>
    /// Operation named by a bull/bear monitor reason (BullBearMonitor.vReason): its text is matched by
    /// EnumUtil.TryEnumTextParse, and its value is one binary digit of MUnivereSignal.ReasonFlag.
    /// </summary>
    public enum OpType
    {
        [EnumRemark("买入")]
        Buy = 0,

        [EnumRemark("卖出")]
        Sell = 1
    }
}
