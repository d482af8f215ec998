using System;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Factory class for generate value object
    /// </summary>
    public sealed class ValueFactory
    {


        /// <summary>
        /// Create integer value object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static BaseValue CreateValue(int value)
        {
            return new ValueInteger(value);
        }

        /// <summary>
        /// Create float value object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static BaseValue CreateValue(double value)
        {
            return new ValueFloat(value);
        }

        /// <summary>
        /// Create string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static BaseValue CreateValue(string value, FormulaParser parser)
        {
            return new ValueString(value, parser);
        }

        /// <summary>
        /// Create String literal value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parser"></param>
        /// <returns></returns>
        public static BaseValue CreateStringLiteralValue(string value, FormulaParser parser)
        {
            // Unlike CreateValue(string), this marks the value as a String-literal type.
            return new ValueString(value, parser, Model.EnumExpType.String);
        }

        /// <summary>
        /// Create KLine keyword object
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parser"></param>
        /// <returns></returns>
        public static BaseValue CreateKLineKeywordObj(string value, FormulaParser parser)
        {
            return new ObjExtraDataKeyword(value, parser, true);
        }

        /// <summary>
        /// Create ExtraDataKeyword obj
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parser"></param>
        /// <returns></returns>
        public static BaseValue CreateExtraDataKeywordObj(string value, FormulaParser parser)
        {
            // These extra-data names are flagged as KLine keywords, the same as
            // CreateKLineKeywordObj. Matching is exact and case-sensitive.
            if (value == "INCLOSECHANGEPERCENTRATE" ||
                value == "HIGHESTINCLOSEEXTEND" ||
                value == "LOWESTINCLOSEEXTEND" ||
                value == "HIGHESTINCLOSE" ||
                value == "LOWESTINCLOSE" ||
                value == "CONTINUEDINCREASECOUNT")
                return new ObjExtraDataKeyword(value, parser, true);
            else
                return new ObjExtraDataKeyword(value, parser);
        }

        /// <summary>
        /// Create  LineInfo keyword obj
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parser"></param>
        /// <returns></returns>
        public static BaseValue CreateLineInfoKeywordObj(string value, FormulaParser parser)
        {
            return new ObjLineInfoKeyword(value, parser);
        }

        /// <summary>
        /// Create Brush object
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parser"></param>
        /// <returns></returns>
        public static BaseValue CreateBrushObj(string value, FormulaParser parser)
        {
            return new ObjBrush(value, parser);
        }

        /// <summary>
        /// Create Line thick object
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parser"></param>
        /// <returns></returns>
        public static BaseValue CreateLineThickObj(string value, FormulaParser parser)
        {
            return new ObjLineThickKeyword(value, parser);
        }

        /// <summary>
        /// Create Key Method obj
        /// </summary>
        /// <param name="value"></param>
        /// <param name="symbolId"></param>
        /// <param name="parser"></param>
        /// <returns></returns>
        public static BaseValue CreateKeyMethodObj(string value, int symbolId, FormulaParser parser)
        {
            // The int id is cast unchecked, so an id with no matching SymbolConstants member still
            // yields an object.
            return new ObjKeyMethod(value, (SymbolConstants)symbolId, parser);
        }

        /// <summary>
        /// Whether the id is a variable or a boolean literal is decided later, during handling.
        /// </summary>
        public static BaseValue CreateIdObj(string value, FormulaParser parser)
        {
            return new ObjId(value, parser);
        }
    }
}
