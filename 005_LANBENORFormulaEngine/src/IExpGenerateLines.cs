/*
 * Turns a list of StockItem sources into a list of chart lines.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpGenerateLines
    {
        List<ChartLine> GenerateLines(List<StockItem> sources);
    }
}
