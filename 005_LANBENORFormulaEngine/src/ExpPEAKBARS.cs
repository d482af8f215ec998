/*
 * Declares an empty class that has only a parameterless constructor.
 */
namespace LANBENOR.FormulaEngine
{
    public class ExpPEAKBARS
    {
        public ExpPEAKBARS() {
        }
    }
}
