/*
 * Declares an empty class with only a parameterless constructor.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    //将之字显示下的线段调整为所有点均有数值的类型
    public class ExpFLATZIG
    {
        public ExpFLATZIG()
        {
        }
    }
}
