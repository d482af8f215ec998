// Test-only stand-in for the WPF colour types (PresentationCore) the formula engine's line and draw
// paths create (Color, SolidColorBrush, Brushes, BrushConverter, ColorConverter); holds no rendering.
using System.ComponentModel;
using System.Globalization;

namespace System.Windows.Media
{
    /// <summary>
    /// The fields are public and mutable, so a copy can be changed without touching the original.
    /// </summary>
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }

        public Color Color { get; }
    }

    public static class Brushes
    {
        /// <summary>
        /// Of splits 0xAARRGGBB one byte per channel. For example, 0xFF808080 shifted by 24, 16, 8
        /// and 0 gives A=255, R=128, G=128, B=128.
        /// </summary>
        private static SolidColorBrush Of(uint argb) => new SolidColorBrush(Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));

        /// <summary>
        /// Each property builds a new brush on every read, so two reads of White are equal in
        /// colour but are different objects. Transparent has alpha 0 over white channels, the same
        /// value that ConvertFromString returns for "Transparent".
        /// </summary>
        public static SolidColorBrush Transparent => Of(0x00FFFFFF);
        public static SolidColorBrush White => Of(0xFFFFFFFF);
        public static SolidColorBrush Black => Of(0xFF000000);
        public static SolidColorBrush Red => Of(0xFFFF0000);
        public static SolidColorBrush Green => Of(0xFF008000);
        public static SolidColorBrush Blue => Of(0xFF0000FF);
        public static SolidColorBrush Gray => Of(0xFF808080);
        public static SolidColorBrush Yellow => Of(0xFFFFFF00);
        public static SolidColorBrush Cyan => Of(0xFF00FFFF);
        public static SolidColorBrush Magenta => Of(0xFFFF00FF);
        public static SolidColorBrush Brown => Of(0xFFA52A2A);
        public static SolidColorBrush LightGray => Of(0xFFD3D3D3);
        public static SolidColorBrush LightBlue => Of(0xFFADD8E6);
        public static SolidColorBrush LightGreen => Of(0xFF90EE90);
        public static SolidColorBrush LightCyan => Of(0xFFE0FFFF);
        public static SolidColorBrush PaleVioletRed => Of(0xFFDB7093);
        public static SolidColorBrush LightPink => Of(0xFFFFB6C1);
    }

    public sealed class ColorConverter : TypeConverter
    {
        /// <summary>"#RRGGBB" or "#AARRGGBB"; the named colour Transparent.</summary>
        public static object ConvertFromString(string value)
        {
            if (string.Equals(value, "Transparent", StringComparison.OrdinalIgnoreCase))
                return Color.FromArgb(0, 255, 255, 255);
            // A null value fails the first check and throws here, as does any text without the
            // leading hash or with a length other than 7 or 9.
            if (value == null || !value.StartsWith("#") || (value.Length != 7 && value.Length != 9))
                throw new FormatException(value);
            // Non-hex digits make uint.Parse throw. Eight hex digits always fit in a uint.
            uint v = uint.Parse(value.Substring(1), NumberStyles.HexNumber);
            // Six digits carry no alpha, so full opacity is added. For example, "#FF0000" parses
            // to 0x00FF0000, becomes 0xFFFF0000, and gives A=255, R=255, G=0, B=0.
            if (value.Length == 7)
                v |= 0xFF000000;
            return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }
    }

    public sealed class BrushConverter : TypeConverter
    {
        /// <summary>
        /// A value that is not a string becomes null through "as", so ConvertFromString throws
        /// FormatException. The returned object is unboxed to Color.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            new SolidColorBrush((Color)ColorConverter.ConvertFromString(value as string));
    }
}
