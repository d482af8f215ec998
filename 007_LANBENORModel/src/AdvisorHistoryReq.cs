namespace LANBENOR.Model
{
    /// <summary>
    /// Stock pool history query, posted as JSON; both pools use it. No caller sets a field, so it carries none.
    /// </summary>
    public class AdvisorHistoryReq
    {
    }
}
