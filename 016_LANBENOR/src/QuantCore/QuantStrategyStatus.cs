namespace LANBENOR.QuantCore
{
    /// <summary>
    /// State of a strategy carried by a change notice. No member is 0, so a notice that sets no
    /// status reads as none of them.
    /// </summary>
    public enum QuantStrategyStatus
    {
        Deleted = 1
    }
}
