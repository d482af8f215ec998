/*
 * Represents a line-thickness keyword. The constructor derives the width from the text.
 * "LINETHICK00" is the special no-draw form, with zero width and a Transparent brush. For any
 * other text, only the last character is read as the width. SetLineProperties enforces the no-draw
 * state, or else adopts another expression's brush and line type.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ObjLineThickKeyword : ValueString
    {
        public ObjLineThickKeyword(string value, FormulaParser parser)
            : base(value, parser)
        {
            double thickness = 1;
            // For null or empty text, nothing is set here.
            if (!string.IsNullOrEmpty(value))
            {
                // Exact, case-sensitive match.
                if (value == "LINETHICK00")
                {
                    HardCodeLineWidth = 0;
                    HardCodeBrush = System.Windows.Media.Brushes.Transparent;
                    IsNoDraw = true;
                }
                else
                {
                    IsNoDraw = false;
                    // Only the final character counts: "LINETHICK3" gives width 3, and
                    // "LINETHICK12" gives 2. If that character is not a digit, the width is left
                    // as it was.
                    value = value.Substring(value.Length - 1);
                    if (double.TryParse(value, out thickness))
                    {
                        HardCodeLineWidth = thickness;
                    }
                }
            }
        }

        /// <summary>
        /// If Property value is zero, do not draw
        /// </summary>
        public bool IsNoDraw { get; set; }

        /// <summary>
        /// If finally print ,no text
        /// </summary>
        public bool IsNoText { get; set; }

        public override string ExpName
        {
            get
            {
                return "LineThick";
            }

        }

        public override string GetContent()
        {
            return this.TextValue;
        }

        /// <summary>
        /// Null input is ignored. In the no-draw case, the line type is still copied, but brush and
        /// width are forced to Transparent and 0. Otherwise this node keeps its own width.
        /// </summary>
        public override void SetLineProperties(IExpBase expBase)
        {
            if (expBase != null)
            {
                if (IsNoDraw)
                {
                    HardCodeBrush = System.Windows.Media.Brushes.Transparent;
                    this.HardCodeLineType = expBase.HardCodeLineType;
                    HardCodeLineWidth = 0;
                    return;
                }

                this.HardCodeBrush = expBase.HardCodeBrush;
                this.HardCodeLineType = expBase.HardCodeLineType;
            }
        }
    }
}
