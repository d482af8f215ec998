/*
 * Declares an empty class with only a parameterless constructor and no behaviour.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpCM
    {
        public ExpCM()
        {
        }
    }
}
