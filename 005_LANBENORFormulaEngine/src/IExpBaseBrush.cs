/*
 * Holds an expression's fixed line styling (brush, line type, width), which can be copied from
 * another expression or returned as one HardCodeLineInfo.
 */
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpBaseBrush
    {
        Brush HardCodeBrush { get; set; }

        EnumHardCodeLineType HardCodeLineType { get; set; }

        double HardCodeLineWidth { get; set; }

        void SetLineProperties(IExpBase expBase);

        HardCodeLineInfo GetHardCodeLineInfo();
    }
}
