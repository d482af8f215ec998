/*
 * Exposes three tool cursor files as byte arrays, calling CursorResource.Read with the file name
 * on every property access.
 */
using System.IO;

namespace LANBENOR.ChartControls.Properties
{
    /// <summary>
    /// 工具光标（嵌入资源 Cursors/*.cur）
    /// </summary>
    internal static class Resources
    {
        internal static byte[] Line
        {
            get { return CursorResource.Read("Line.cur"); }
        }

        internal static byte[] Ellipse
        {
            get { return CursorResource.Read("Ellipse.cur"); }
        }

        internal static byte[] Rectangle
        {
            get { return CursorResource.Read("Rectangle.cur"); }
        }
    }
}
