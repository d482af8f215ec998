namespace LANBENOR.Model
{
    /// <summary>
    /// Code-prefix constants of SecCodeExtension. Stock-code prefixes as SecTypeExtensions lists them (SH: 60 A, 900 B;
    /// SZ: 000 main board, 300 ChiNext, 200 B); long-code prefixes are two market digits and two type digits (E_MARKET_TYPE,
    /// E_SEC_TYPE).
    /// </summary>
    internal static class Utility
    {
        public const string SH = "60";
        public const string SHB = "900";
        public const string SZ = "000";
        public const string CYB = "300";
        public const string SZB = "200";

        /// <summary>
        /// Market SH (01) and type E_ST_KC (07): the first four characters of a STAR-market long code.
        /// </summary>
        public const string KC = "0107";

        /// <summary>
        /// Shenzhen index and board codes (399xxx).
        /// </summary>
        public const string BKGN = "399";

        /// <summary>
        /// Three-character marker of an index short code; the rest is the code itself.
        /// </summary>
        public const string ZS = "ZS:";

        public const string INVALID_SEC_CODE = "";

        /// <summary>
        /// Prefixes of the special short codes looked up in SecCodeExtension's table ($H$, $N$, $G$).
        /// </summary>
        public const string MARKETTYPE_SH_INNER_FUND = "$H";
        public const string MARKETTYPE_SZ_INNER_FUND = "$N";
        public const string MARKETTYPE_SZ_INNER_YIELD_CURVE = "$G";

        public const string MARKETTYPE_SH_A_SHARE = "0101";
        public const string MARKETTYPE_SZ_SHARE = "0001";
        public const string MARKETTYPE_DEFAULT = "0001";
    }
}
