namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Indicator data types beyond IndexConfigData (KLine = 0, Trend = 1).
    /// </summary>
    public enum ConfigDataExtensions
    {
        Futures = 2,
    }
}
