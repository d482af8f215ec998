/*
 * Collects the output lines of one evaluation and assigns each a running index in the order it was
 * added. GetAllOutputLines merges them for display. Draw lines come first, then forced outputs.
 * Only when there are no forced outputs is one more normal output added, styled with its own
 * expression's line info. Clear resets both the list and the counter, so a group can be reused
 * between runs.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class OutPutLineGroup
    {
        /// <summary>
        /// The index given to the next line added. It grows only when a line is actually stored.
        /// </summary>
        private int lineIndex;

        private List<OutputLine> lines;

        private FormulaParser parser;

        public OutPutLineGroup(FormulaParser parser)
        {
            lines = new List<OutputLine>();
            lineIndex = 0;
            this.parser = parser;
        }

        /// <summary>
        /// A null or empty list is skipped without using an index. The method returns true either
        /// way.
        /// </summary>
        public bool AddOutPutLine(OutPutType outPutType, List<ChartLine> lines, IExpBase exp)
        {
            if (lines.IsNotNullAndEmpty())
            {
                OutputLine nOutputLine = new OutputLine(lineIndex, outPutType, lines, exp);
                this.lines.Add(nOutputLine);
                lineIndex++;
            }
            return true;
        }

        /// <summary>
        /// Overwrites any index the line already had, so indexes follow the order of addition.
        /// </summary>
        public bool AddOutPutLine(OutputLine outputLine)
        {
            if (outputLine != null)
            {
                outputLine.LineIndex = lineIndex;
                this.lines.Add(outputLine);
                lineIndex++;
            }
            return true;
        }

        /// <summary>
        /// Resets the counter too, so the next line added gets index 0 again.
        /// </summary>
        public bool Clear()
        {
            lines.Clear();
            lineIndex = 0;
            return true;
        }

        /// <summary>
        /// Draw lines come first, then forced (named) outputs. Normal lines contribute only when no
        /// forced output exists.
        /// </summary>
        public List<ChartLine> GetAllOutputLines()
        {
            List<ChartLine> result = new List<ChartLine>();
            int stage = 1;
            // Draw and forced lines are added as they are, not cloned.
            this.lines.Where(o => o.OutputType == OutPutType.Draw).ToList().ForEach(o => { result.AddRange(o.Lines); });
            this.lines.Where(o => o.OutputType == OutPutType.Force).ToList().ForEach(o => { result.AddRange(o.Lines); });

            if (!this.lines.Any(o => o.OutputType == OutPutType.Force))
            {
                List<OutputLine> outLine = this.lines.Where(o => o.OutputType == OutPutType.Normall).ToList();
                int lineIndf = -1;
                if (outLine.IsNotNullAndEmpty())
                {
                    // With no normal outputs this stays -1, so no line qualifies and nothing more is added.
                    lineIndf = outLine.Max(t => t.LineIndex);
                }

                // Takes the last line added up to the final normal output and styles it with that
                // line's own line info.
                OutputLine ifOutPutline = this.lines.Where(t => t.LineIndex <= lineIndf).LastOrDefault();
                // Example: Draw(0), Normall(1), Draw(2), Normall(3) gives a maximum normal index
                // of 3, and the line picked is Normall(3). With indexes in order of addition, the
                // pick is always the last normal output.
                if (ifOutPutline != null)
                {
                    if (ifOutPutline.Lines.IsNotNullAndEmpty())
                    {
                        if (ifOutPutline.OriginalExp != null)
                        {
                            HardCodeLineInfo line = ifOutPutline.OriginalExp.GetHardCodeLineInfo();
                            for (int i = 0; i < ifOutPutline.Lines.Count; i++)
                            {
                                ChartLine lineResult = ifOutPutline.Lines[i];

                                // UpdateLineInfo receives the line by ref, and whatever it leaves
                                // in lineResult is cloned into the result.
                                parser.UpdateLineInfo(ref lineResult, line);

                                result.Add(lineResult.Clone());
                            }
                        }
                        else
                        {
                            ifOutPutline.Lines.ForEach(o => { result.Add(o.Clone()); });
                        }

                    }
                }

            }

            return result;
        }
    }
}
