/*
 * Builds the dialog title from the app name and the running version.
 */
using LANBENOR.Core;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 品牌全局配置：品牌名加当前版本号（对话框标题用）
    /// </summary>
    public class OemGlobalConfigHandler
    {
        /// <summary>
        /// When there is no Updater the version part is empty, leaving the name followed by a
        /// space.
        /// </summary>
        public string AppNameWithVersion => $"{CoreConfig.AppName} {Singleton<UpdateHandler>.Instance.Updater?.CurrentVersion}";
    }
}
