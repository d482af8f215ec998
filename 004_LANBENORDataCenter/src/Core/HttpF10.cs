namespace LANBENOR.Core
{
    /// <summary>
    /// Pieces of the F10 (company data) HTTP paths.
    /// </summary>
    public static class HttpF10
    {
        /// <summary>Path prefix of the F10 interfaces under the data host.</summary>
        public const string API_AIS_PREFIX = "ais/";

        /// <summary>Joins the user id after the stock code.</summary>
        public const string OPT_SIGN = "&uId=";

        /// <summary>Closes a query; the interfaces take no further options.</summary>
        public const string OPT_INC = "";
    }
}
