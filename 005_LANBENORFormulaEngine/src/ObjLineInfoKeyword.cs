/*
 * Represents a line-style keyword whose text names an EnumHardCodeLineType. The line type is
 * parsed from the upper-cased text on first read. SetLineProperties takes brush and width from
 * another expression and keeps this node's own line type.
 */
using LANBENOR.Model;
using System;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Expression class for specify line style
    /// </summary>
    public class ObjLineInfoKeyword : ValueString
    {
        public ObjLineInfoKeyword(string value, FormulaParser parser)
            : base(value, parser)
        { }

        public override string ExpName
        {
            get
            {
                return "LineInfo";
            }
        }

        public override string GetContent()
        {
            return this.TextValue;
        }

        private EnumHardCodeLineType _lineType;
        public override EnumHardCodeLineType HardCodeLineType
        {
            get
            {
                // None means "not parsed yet". When parsing fails, TryParse stores the enum's
                // default value, and no error is raised.
                if (_lineType == EnumHardCodeLineType.None)
                {
                    Enum.TryParse<EnumHardCodeLineType>(TextValue.ToUpper(), out _lineType);
                }
                return _lineType;
            }
            set
            {
                _lineType = value;
            }
        }

        /// <summary>
        /// A null argument changes nothing. A no-draw thickness keyword makes the brush
        /// Transparent; otherwise the argument's brush is copied. The width is always copied.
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
                else
                {
                    this.HardCodeBrush = expBase.HardCodeBrush;
                }

                this.HardCodeLineWidth = expBase.HardCodeLineWidth;
            }
        }
    }
}
