namespace LANBENOR.Model
{
    /// <summary>
    /// Seat (institution) information of a block's stock, set when the best bid is an institution. No member of it is read anywhere, so it carries none.
    /// </summary>
    public class IspInfo
    {
    }
}
