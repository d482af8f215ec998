/*
 * Tags an expression with the extra-data keyword it uses, as a read-only property.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface  IBusiness
    {
        EnumExtraDataKeyword Keyword { get;}
    }
}
