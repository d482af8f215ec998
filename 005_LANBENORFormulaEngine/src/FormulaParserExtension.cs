using com.calitha.goldparser;

namespace LANBENOR.FormulaEngine
{
    public static class FormulaParserExtension
    {
        /// <summary>
        /// Get string which expressed position in formula
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public static string ToLocationString(this Location location)
        {
            // A null location yields null, not an empty string.
            if (location == null)
                return null;

            // LineNr and ColumnNr are shifted by one for display while Position is left as is;
            // e.g. LineNr 0, ColumnNr 4 gives "Ln:1 Cl:5".
            return string.Format("Pos:{0} Ln:{1} Cl:{2}", location.Position, location.LineNr + 1, location.ColumnNr + 1);
        }
    }
}
