/*
 * Single shared host window for the OptionalOrderTool module, created on demand and cleared again
 * when it closes.
 */
using LANBENOR.Model;

namespace LANBENOR.App
{
    /// <summary>
    /// 条件单助手（模块 OptionalOrderTool）的独立窗口，全程序一个；模块不可用时为 null
    /// </summary>
    public class QuantHelperWindow : ModuleHostWindow
    {
        private static QuantHelperWindow current;

        private QuantHelperWindow() : base(ModuleIdEnum.OptionalOrderTool)
        {
            Closed += (s, e) => current = null;
        }

        public static QuantHelperWindow GetWindow()
        {
            if (current == null)
            {
                var window = new QuantHelperWindow();
                // When the module cannot be opened, the new window is not kept and null is
                // returned, so the next call tries again.
                if (window.Module == null)
                    return null;
                current = window;
            }
            return current;
        }
    }
}
