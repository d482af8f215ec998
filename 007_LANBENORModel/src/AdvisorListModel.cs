namespace LANBENOR.Model
{
    /// <summary>
    /// One advisor circle of the advisor list (HTTP reply item). No caller reads a field, so it has none.
    /// </summary>
    public class AdvisorListModel
    {
    }
}
