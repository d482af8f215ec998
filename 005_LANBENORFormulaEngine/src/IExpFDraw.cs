/*
 * Drawing-function expressions: when NeedCheckData is set, CheckDataValid reports whether their
 * data is usable, and they produce a chart line, named extra data series, typed parameters and a
 * brush.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpFDraw : IExpGenerateLines
    {
        bool NeedCheckData { get; set; }

        bool CheckDataValid();

        EnumFDrawType FDrawType { get; }

        ChartLine GenerateChartLine();

        Dictionary<string, List<StockItem>> GenerateExtraData();

        Dictionary<EnumFDrawParameter, object> GenerateParameter();

        Brush GenerateBrush();
    }
}
