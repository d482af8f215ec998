namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Layout group (IndexLayoutGroup.Type) of the futures indicators.
    /// </summary>
    public static class FuturesConfigType
    {
        public const string Fx = "Fx";
    }
}
