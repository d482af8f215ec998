/*
 * Timed startup steps for the login window. CalcInitAction restarts the shared stopwatch and loads
 * base info for tracking. CalcRegisterAction sends a show event. CalcLoginAction stops the
 * stopwatch and logs the elapsed milliseconds, so the init step must run before the login step for
 * the logged time to be meaningful.
 */
using LANBENOR.Launcher.UserControls;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// 登录窗口启动时各步计时执行的动作
    /// </summary>
    public partial class LoginWindow
    {
        /// <summary>
        /// 初始化：开始计时，后台读取打点所需的机器信息
        /// </summary>
        private void CalcInitAction()
        {
            stopwatch.Restart();
            Singleton<LoginBuryPointHelper>.Instance.LoadBaseInfo();
        }

        /// <summary>
        /// 登录页展示打点（空行为名使用页面事件键）
        /// </summary>
        private void CalcRegisterAction()
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint(string.Empty, BuryPoint_EventType.Show, BuryPoint_ActionType.Default);
        }

        /// <summary>
        /// 登录初始化完成：记下登录窗口自身的加载时间
        /// </summary>
        private void CalcLoginAction()
        {
            stopwatch.Stop();
            LoggerHelper.DefaultLogger.Debug($"登录窗口加载时间：{stopwatch.ElapsedMilliseconds}");
        }
    }
}
