/*
 * Binds Ctrl+Alt+Z to a window as a system-wide hotkey through the user32 RegisterHotKey and
 * UnregisterHotKey calls, using the id from BossKey.Current; Current is the shared instance.
 */
using System;
using System.Runtime.InteropServices;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 系统热键注册：老板键（Ctrl+Alt+Z）注册到窗口，触发时窗口收到 WM_HOTKEY，wParam 为 BossKey.RegisterBossId
    /// </summary>
    public class RegisterHotKey
    {
        /// <summary>
        /// Win32 modifier flags; OR-ed together they give 0x3, meaning Ctrl and Alt held at once.
        /// </summary>
        private const uint MOD_ALT = 0x1;
        private const uint MOD_CONTROL = 0x2;
        private const uint VK_Z = 0x5A;

        public static RegisterHotKey Current { get; } = new RegisterHotKey();

        public bool RegisterBossKey(IntPtr hwnd)
        {
            // Any earlier registration of this id on the same window is removed before registering
            // again, and the result of that removal is ignored.
            UnregisterHotKey(hwnd, BossKey.Current.RegisterBossId);
            // Returns false when the key combination is already taken by another hotkey
            // registration; SetLastError lets the Win32 error be read afterwards.
            return RegisterHotKeyNative(hwnd, BossKey.Current.RegisterBossId, MOD_CONTROL | MOD_ALT, VK_Z);
        }

        [DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        private static extern bool RegisterHotKeyNative(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
