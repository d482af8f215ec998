using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// One group of chart lines produced by a single formula output, with its source expression.
    /// </summary>
    public class OutputLine
    {
        private int lineIndex;
        /// <summary>
        /// Get/Set the line index
        /// </summary>
        public int LineIndex { get { return lineIndex; } set { lineIndex = value; } }

        private OutPutType outputType;
        /// <summary>
        /// Get the output type
        /// </summary>
        public OutPutType OutputType { get { return outputType; } }

        private  List<ChartLine> lines;
        /// <summary>
        /// Get the lines of output
        /// </summary>
        public List<ChartLine> Lines { get { return lines ?? (Results == null ? null : new List<ChartLine> { new ChartLine { LineName = Name, StockItems = Results } }); } }

        /// <summary>
        /// Name and values of an output made without chart lines (an IF...ELSE branch result)
        /// </summary>
        public string Name { get; set; }

        public List<StockItem> Results { get; set; }
        /// <summary>
        /// Get the orginal IExpBase
        /// </summary>
        private IExpBase originalExp;
        public IExpBase OriginalExp { get { return originalExp; } }

        private List<bool?> ifBoolResults;
        /// <summary>
        /// Get/Set the bool results of IF
        /// </summary>
        public List<bool?> IfBoolResults { get { return ifBoolResults; } set { ifBoolResults = value; } }


        public OutputLine(int lineIndex,OutPutType outputType,List<ChartLine> lines,IExpBase exp)
        {
            this.LineIndex = lineIndex;
            this.outputType = outputType;
            this.lines = lines;
            this.originalExp = exp;
        }

        public OutputLine()
        {
        }

        /// <summary>
        /// This overload leaves LineIndex at 0; OutPutLineGroup.AddOutPutLine assigns the real
        /// index.
        /// </summary>
        public OutputLine(OutPutType outputType, List<ChartLine> lines, IExpBase exp)
        {
            this.outputType = outputType;
            this.lines = lines;
            this.originalExp = exp;
        }
    }
}
