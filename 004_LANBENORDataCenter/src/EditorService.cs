/*
 * Startup warm-up for the formula editor.
 */
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 公式编辑器服务：启动时无界面预热，先加载公式树数据
    /// </summary>
    public class EditorService
    {
        public static EditorService Instance { get; } = new EditorService();

        public void PreLoad()
        {
            // Reading the instance makes Singleton construct FormulaEditorCore now; the local
            // itself is not needed.
            var core = Singleton<FormulaEditorCore>.Instance;
        }
    }
}
