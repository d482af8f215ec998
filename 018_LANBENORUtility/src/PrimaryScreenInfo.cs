using System;
using System.Runtime.InteropServices;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 主屏 DPI 与相对 96 DPI 的缩放比（WPF 设备无关单位换算为像素）
    /// </summary>
    public static class PrimaryScreenInfo
    {
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        public static int DpiX => GetDpi(LOGPIXELSX);

        public static int DpiY => GetDpi(LOGPIXELSY);

        public static double ScaleX => DpiX / 96.0;

        public static double ScaleY => DpiY / 96.0;

        private static int GetDpi(int index)
        {
            IntPtr hdc = GetDC(IntPtr.Zero);
            try
            {
                int dpi = GetDeviceCaps(hdc, index);
                return dpi > 0 ? dpi : 96;
            }
            finally
            {
                ReleaseDC(IntPtr.Zero, hdc);
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
    }
}
