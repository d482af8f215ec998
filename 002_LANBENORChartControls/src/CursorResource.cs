/*
 * Loads a cursor file embedded in this assembly into a byte array, giving an empty array when no
 * resource has that name; Lang8LineCursor reads one fixed file.
 */
using System.IO;
using System.Reflection;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 读取嵌入的工具光标文件
    /// </summary>
    internal static class CursorResource
    {
        internal static byte[] Read(string fileName)
        {
            Assembly assembly = typeof(CursorResource).Assembly;
            // The resource name is the fixed prefix plus the file name, so Eraser.cur is looked up
            // as LANBENOR.ChartControls.Cursors.Eraser.cur.
            using (Stream stream = assembly.GetManifestResourceStream("LANBENOR.ChartControls.Cursors." + fileName))
            {
                if (stream == null)
                {
                    return new byte[0];
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }

        internal static byte[] Lang8LineCursor()
        {
            return Read("Lang8Line.cur");
        }
    }
}
