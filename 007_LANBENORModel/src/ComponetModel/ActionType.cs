/*
 * Lists chart actions; None and Null share zero, and ViewDepartmentTraceability sits apart at 100.
 */
namespace LANBENOR.Model.ComponetModel
{
    public enum ActionType
    {
        Null,
        TrendOrKLine,
        SwitchingCycle,
        ShowOrHideAvgLine,
        None = Null, // 021 spelling
        ViewDepartmentTraceability = 100, // 009 (dragon-tiger branch window)
    }
}
