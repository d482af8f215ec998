/*
 * Process-wide dispatcher for the boss-key hotkey: the hotkey handling calls RaiseBossKeyEvent on
 * Current, and subscribers hide or restore the window.
 */
using System;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 老板键：注册的热键触发时，窗口在任务栏上则引发 BossCome（隐藏），否则引发 BossLeave（恢复）
    /// </summary>
    public class BossKey
    {
        public delegate void BossComeHandler(object sender, BossKeyComeArgs e);

        public delegate void BossLeaveHandler(object sender, BossKeyLeaveArgs e);

        /// <summary>
        /// Single shared instance created on first use of the type; the constructor is not private,
        /// so other instances can also be created.
        /// </summary>
        public static BossKey Current { get; } = new BossKey();

        /// <summary>
        /// RegisterHotKey.RegisterBossKey 注册的热键 id（WM_HOTKEY 的 wParam）
        /// </summary>
        public int RegisterBossId { get; set; } = 0x2B00;

        public event BossComeHandler BossCome;

        public event BossLeaveHandler BossLeave;

        public void RaiseBossKeyEvent(bool showInTaskbar)
        {
            // true raises BossCome and false raises BossLeave, each with new event args; with no
            // subscribers, nothing happens.
            if (showInTaskbar)
                BossCome?.Invoke(this, new BossKeyComeArgs());
            else
                BossLeave?.Invoke(this, new BossKeyLeaveArgs());
        }
    }
}
