/*
 * Returns the eraser tool's two cursor files as byte arrays through CursorResource.Read, so a
 * missing file yields an empty array.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 删除工具的光标：yh 为工具光标，yi 为停在图形上时的光标
    /// </summary>
    internal static class CursorResources
    {
        internal static byte[] yh()
        {
            return CursorResource.Read("Eraser.cur");
        }

        internal static byte[] yi()
        {
            return CursorResource.Read("EraserHover.cur");
        }
    }
}
