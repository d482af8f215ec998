/*
 * String constants naming the built-in K-line indicators, grouped under BasicIndex for comparison
 * with indicator configuration names.
 */
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Names of the K-line chart's built-in indicators, as the indicator configuration names them.
    /// </summary>
    public static class K_LINE_CONTROL
    {
        public static class BasicIndex
        {
            public const string Volume = "VOLUME";

            public const string BBI = "BBI";

            public const string Boll = "BOLL";

            public const string SKDJ = "SKDJ";

            public const string Wsm = "WSM";

            public const string Ma = "MA";

            /// <summary>
            /// VOL and VOLUME are different strings, so the two are not interchangeable in
            /// comparisons.
            /// </summary>
            public const string Vol = "VOL";

            public const string MaVol = "MAVOL";

            public const string Brick = "BRICK";

            public const string Obv = "OBV";

            public const string WVad = "WVAD";

            public const string Mtm = "MTM";

            public const string Rsi = "RSI";

            public const string Roc = "ROC";

            public const string Bias = "BIAS";

            public const string Wr = "WR";

            public const string Dmi = "DMI";

            /// <summary>
            /// Holds the same value as SKDJ above, so either name matches the same indicator
            /// string.
            /// </summary>
            public const string Skdj = "SKDJ";

            public const string Macd = "MACD";

            public const string Xue = "XUE";
        }
    }
}
