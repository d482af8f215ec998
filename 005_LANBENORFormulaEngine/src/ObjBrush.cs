/*
 * Represents a colour value in a formula; its type is Brush and its content is its raw text.
 * HardCodeBrush turns that text into a WPF brush the first time it is read and keeps it in _brush.
 * A text that upper-cases to an EnumFDrawLineColor name maps to a predefined brush, and any other
 * text is read as a hex colour. SetLineProperties copies line type and width from another
 * expression. When that other expression is a no-draw thickness keyword, it also switches the
 * brush to Transparent.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Brush expression class
    /// </summary>
    public class ObjBrush : ValueString
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parser"></param>
        public ObjBrush(string value, FormulaParser parser)
            : base(value, parser)
        {
            // Set after the base constructor runs, so this value replaces any type the base
            // assigned.
            this.ExpType = EnumExpType.Brush;
        }
        public override string ExpName
        {
            get
            {
                return "Brush";
            }
        }

        public override string GetContent()
        {
            return this.TextValue;
        }

        /// <summary>
        /// Line color
        /// </summary>
        private System.Windows.Media.Brush _brush;
        public override System.Windows.Media.Brush HardCodeBrush
        {
            get
            {
                // Only a null field triggers parsing. COLOR_DEF and unmatched enum values leave it
                // null, so those texts are parsed again on every read and the getter returns null.
                if (_brush == null)
                {
                    EnumFDrawLineColor color;
                    // The match is against the upper-cased text. Enum.TryParse also accepts digit
                    // strings, so numeric text takes this branch and falls to default unless the
                    // number equals a listed member.
                    if (Enum.TryParse<EnumFDrawLineColor>(TextValue.ToUpper(), out color))
                    {
                        switch (color)
                        {
                            case EnumFDrawLineColor.COLOR_DEF:
                                // No brush is chosen for this colour, so the property stays null.
                                break;
                            case EnumFDrawLineColor.COLOR_RED:
                                this._brush = System.Windows.Media.Brushes.Red;
                                break;
                            case EnumFDrawLineColor.COLOR_GRREN:
                                this._brush = System.Windows.Media.Brushes.Green;
                                break;
                            case EnumFDrawLineColor.COLOR_BLUE:
                                this._brush = System.Windows.Media.Brushes.Blue;
                                break;
                            case EnumFDrawLineColor.COLOR_BLACK:
                                this._brush = System.Windows.Media.Brushes.Black;
                                break;
                            case EnumFDrawLineColor.COLOR_WHITE:
                                this._brush = System.Windows.Media.Brushes.White;
                                break;
                            case EnumFDrawLineColor.COLOR_GRAY:
                                this._brush = System.Windows.Media.Brushes.Gray;
                                break;
                            case EnumFDrawLineColor.COLOR_YELLOW:
                                this._brush = System.Windows.Media.Brushes.Yellow;
                                break;
                            case EnumFDrawLineColor.COLOR_CYAN:
                                this._brush = System.Windows.Media.Brushes.Cyan;
                                break;
                            case EnumFDrawLineColor.COLOR_MAGENTA:
                                this._brush = System.Windows.Media.Brushes.Magenta;
                                break;
                            case EnumFDrawLineColor.COLOR_BROWN:
                                this._brush = System.Windows.Media.Brushes.Brown;
                                break;
                            case EnumFDrawLineColor.COLOR_LIGHTGRAY:
                                this._brush = System.Windows.Media.Brushes.LightGray;
                                break;
                            case EnumFDrawLineColor.COLOR_LIGHTBLUE:
                                this._brush = System.Windows.Media.Brushes.LightBlue;
                                break;
                            case EnumFDrawLineColor.COLOR_LIGHTGREEN:
                                this._brush = System.Windows.Media.Brushes.LightGreen;
                                break;
                            case EnumFDrawLineColor.COLOR_LIGHTCYAN:
                                this._brush = System.Windows.Media.Brushes.LightCyan;
                                break;
                            case EnumFDrawLineColor.COLOR_LIGHTRED:
                                // The predefined WPF brushes have no LightRed, so this name maps
                                // to PaleVioletRed.
                                this._brush = System.Windows.Media.Brushes.PaleVioletRed;
                                break;
                            case EnumFDrawLineColor.COLOR_LIGHTPINK:
                                this._brush = System.Windows.Media.Brushes.LightPink;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Text that is not a colour name has its first five characters dropped and
                        // "#FF" prepended as the alpha byte, then goes to ColorConverter. Text of
                        // five characters or fewer throws from Substring, and an unparsable result
                        // throws from the converter.
                        var tempVal = "#FF" + TextValue.Substring(5);
                        // ConvertFromString returns a boxed Color, hence the cast. Example: text
                        // "ABCDE112233" becomes "#FF112233", an opaque colour.
                        this._brush = new System.Windows.Media.SolidColorBrush(
                                          (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(tempVal));
                    }
                }

                // May be null when the text named COLOR_DEF or a value with no case.
                return _brush;
            }
            set
            {
                // Setting a non-null brush, as SetLineProperties does with Transparent, also stops
                // the text from being parsed later.
                _brush = value;
            }
        }

        /// <summary>
        /// A null argument changes nothing. The brush is replaced only by the no-draw case, so
        /// otherwise this node keeps the colour from its own text, while line type and width are
        /// always taken from the argument.
        /// </summary>
        public override void SetLineProperties(IExpBase expBase)
        {
            if (expBase != null)
            {
                ObjLineThickKeyword thickKeyword = expBase as ObjLineThickKeyword;
                if (thickKeyword != null && thickKeyword.IsNoDraw)
                {
                    this.HardCodeBrush = System.Windows.Media.Brushes.Transparent;
                }
                this.HardCodeLineType = expBase.HardCodeLineType;
                this.HardCodeLineWidth = expBase.HardCodeLineWidth;
            }
        }
    }
}
