namespace LANBENOR.Model
{
    /// <summary>
    /// Page shown after a successful operation. No member of it is read anywhere, so it carries none.
    /// </summary>
    public class Page
    {
    }
}
