using System.Collections.Generic;

namespace LANBENOR.Model
{
    internal static class Constants
    {
        /// <summary>
        /// Parameter types that name a cycle (IndexInfo.GetParamtersCycleName). ParamTypeEnum has no cycle type
        /// (only NumericUpDown and CheckBox), so the list is empty.
        /// </summary>
        public static readonly List<ParamTypeEnum> Cycles = new List<ParamTypeEnum>();
    }
}
