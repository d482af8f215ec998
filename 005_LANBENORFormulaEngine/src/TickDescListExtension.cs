using LANBENOR.Model;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public static class TickDescListExtension
    {
        /// <summary>
        /// The tick with the highest price (null items skipped), or null when there is none
        /// </summary>
        public static TickDesc CiMax(this List<TickDesc> source)
        {
            return source?.Where(t => t != null).OrderByDescending(t => t.fNow).FirstOrDefault();
        }
    }
}
