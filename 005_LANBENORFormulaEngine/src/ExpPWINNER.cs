/*
 * Declares an empty class that has only a parameterless constructor.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpPWINNER
    {
        public ExpPWINNER() {
        }
    }
}
