namespace LANBENOR.Model
{
    /// <summary>
    /// Format of the times saved in the config file (LoginInfoElement.LastUpdateTime).
    /// </summary>
    internal static class Constant
    {
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
