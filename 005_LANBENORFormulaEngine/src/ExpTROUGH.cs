/*
 * Declares ExpTROUGH as a class with no members or base type.
 */
namespace LANBENOR.FormulaEngine
{
    public class ExpTROUGH
    {
    }
}
