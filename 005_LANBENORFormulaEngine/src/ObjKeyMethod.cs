/*
 * Holds a keyword's text together with the grammar symbol it was parsed as, and reports itself
 * under the name "Key". Nothing here evaluates the keyword.
 */
using LANBENOR.Model;
using System;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Key keyword expression class, such as " Entry..."
    /// </summary>
    public class ObjKeyMethod : ValueString
    {
        public ObjKeyMethod(string value, SymbolConstants symbol, FormulaParser parser)
            : base(value, parser)
        {
            Symbol = symbol;
        }

        public override string ExpName
        {
            get
            {
                return "Key";
            }

        }

        /// <summary>
        /// Symbol Type
        /// </summary>
        private SymbolConstants _symbol;
        /// <summary>
        /// Stored as given by the constructor, with no check that it matches the text.
        /// </summary>
        public SymbolConstants Symbol { get { return _symbol; } set { _symbol = value; } }
    }
}
