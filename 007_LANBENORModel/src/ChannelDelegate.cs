namespace Performance.Telemetry.TelemetryChannel
{
    /// <summary>
    /// Accessor of hidden display labels (l.ej). The labels are not decoded: the key is returned as text.
    /// </summary>
    internal static class ChannelDelegate
    {
        public static string ej(long key) => key.ToString();
    }
}
