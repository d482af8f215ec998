namespace LANBENOR.Model
{
    /// <summary>
    /// Reserved field of an account profile. No member of it is read anywhere, so it carries none.
    /// </summary>
    public class MReservedField
    {
    }
}
