/*
 * Describes how one indicator output line is drawn: name, draw type, width, decimal places, unit
 * and a color string. The color is either an EnumFDrawLineColor name, which maps to a fixed WPF
 * brush, or any other string that WPF's BrushConverter accepts. GenerateBrush turns the string
 * into a Brush, and IsCustmoBrush tells which of the two forms is stored.
 */
using System;
using System.Windows.Media;

using System.Xml.Serialization;

namespace LANBENOR.Model
{
    /// <summary>
    /// 指标指标线
    /// </summary>
    public class IndexLine
    {
        /// <summary>
        /// 指标计算结果名称
        /// </summary>
        [XmlAttribute(AttributeName = "LineName")]
        public string LineName { get; set; }

        /// <summary>
        /// 指标画法类型
        /// </summary>
        [XmlAttribute(AttributeName = "LineType")]
        public EnumFDrawType LineType { get; set; } = EnumFDrawType.ConnectionLine;

        private string _lineColor;
        /// <summary>
        /// 指标指标线颜色
        /// </summary>
        [XmlAttribute(AttributeName = "LineColor")]
        public string LineColor {
            get { return _lineColor; }
            set
            {
                if (_lineColor != value)
                {
                    _lineColor = value;
                }
            }
        }

        /// <summary>
        /// 指标图线宽
        /// </summary>
        [XmlAttribute(AttributeName = "LineWidth")]
        public double LineWidth { get; set; } = 1;

        /// <summary>
        /// 数据小数显示位数
        /// </summary>
        [XmlAttribute(AttributeName = "DecimalPlace")]
        public string DecimalPlace { get; set; }

        /// <summary>
        /// 指标单位
        /// </summary>
        [XmlAttribute(AttributeName = "Unit")]
        public string Unit { get; set; }


        /// <summary>
        /// True for an empty color or for any string that does not parse as an EnumFDrawLineColor
        /// name. False only for enum names such as "colorred".
        /// </summary>
        public bool IsCustmoBrush
        {
            get { return SetIsCustomBrush(); }
        }

        bool SetIsCustomBrush()
        {
            if (string.IsNullOrEmpty(this.LineColor))
            {
                return true;
            }
            EnumFDrawLineColor lineColor = EnumFDrawLineColor.NONE;
            if (System.Enum.TryParse<EnumFDrawLineColor>(this.LineColor.ToUpper(), out lineColor))//颜色不区分大小写
            {
                ;
            }
            else
            {
                return true;//说明是Brushes的成员变量
            }
            return false;
        }

        /// <summary>
        /// Returns null for an empty color. An enum name goes through the switch, so "colorblue"
        /// gives Brushes.Blue. NONE, or a parsed value that no case handles, keeps the GreenYellow
        /// default. Any other string goes to BrushConverter: "#FFFF0000" gives a red brush, and a
        /// string it cannot read gives null.
        /// </summary>
        public Brush GenerateBrush()
        {
            if (string.IsNullOrEmpty(this.LineColor))
            {
                return null;
            }
            Brush result = Brushes.GreenYellow;

            EnumFDrawLineColor lineColor = EnumFDrawLineColor.NONE;
            if (System.Enum.TryParse<EnumFDrawLineColor>(this.LineColor.ToUpper(), out lineColor))//颜色不区分大小写
            {
                switch (lineColor)
                {
                    case EnumFDrawLineColor.NONE:
                        break;
                    case EnumFDrawLineColor.COLORRED:
                        result = Brushes.Red;
                        break;
                    case EnumFDrawLineColor.COLORGREEN:
                        result = Brushes.Green;
                        break;
                    case EnumFDrawLineColor.COLORBLUE:
                        result = Brushes.Blue;
                        break;
                    case EnumFDrawLineColor.COLORBLACK:
                        result = Brushes.Black;
                        break;
                    case EnumFDrawLineColor.COLORWHITE:
                        result = Brushes.White;
                        break;
                    case EnumFDrawLineColor.COLORGRAY:
                        result = Brushes.Gray;
                        break;
                    case EnumFDrawLineColor.COLORYELLOW:
                        result = Brushes.Yellow;
                        break;
                    case EnumFDrawLineColor.COLORCYAN:
                        result = Brushes.Cyan;
                        break;
                    case EnumFDrawLineColor.COLORMAGENTA:
                        result = Brushes.Magenta;
                        break;
                    case EnumFDrawLineColor.COLORBROWN:
                        result = Brushes.Brown;
                        break;
                    case EnumFDrawLineColor.COLORLIGRAY:
                        result = Brushes.LightGray;
                        break;
                    case EnumFDrawLineColor.COLORLIBLUE:
                        result = Brushes.LightBlue;
                        break;
                    case EnumFDrawLineColor.COLORLIGREEN:
                        result = Brushes.LightGreen;
                        break;
                    case EnumFDrawLineColor.COLORLICYAN:
                        result = Brushes.LightCyan;
                        break;
                    case EnumFDrawLineColor.COLORLIRED:
                        result = Brushes.PaleVioletRed;
                        break;
                    case EnumFDrawLineColor.COLORLIMAGENTA:
                        result = Brushes.LightPink;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // BrushConverter throws on strings it cannot read. The exception is caught and
                // null is returned, the same result as an empty color.
                try
                {
                    var cc = new BrushConverter();
                    result = (Brush)cc.ConvertFromString(this.LineColor);
                }
                catch (Exception)
                {
                    result = null;
                }
            }
            return result;
        }

        #region 增加判断此线是否是默认设置中的属性

        /// <summary>
        /// Has no Xml attribute, so XmlSerializer writes it as a child element rather than as an
        /// attribute.
        /// </summary>
        public bool IsHardCoded { get; set; }
        #endregion

        /// <summary>
        /// Copies every setting, Unit included.
        /// </summary>
        public IndexLine Clone()
        {
            // Any new property must be added here by hand to be copied. The strings are shared
            // with the original, which does no harm because strings are immutable.
            var newResult = new IndexLine();
            newResult.LineName = LineName;
            newResult.LineColor = LineColor;
            newResult.LineType = LineType;
            newResult.LineWidth = LineWidth;
            newResult.DecimalPlace = DecimalPlace;
            newResult.Unit = Unit;
            newResult.IsHardCoded = IsHardCoded;
            return newResult;
        }
    }
}
