/*
 * Static path strings for resources, config, libraries, caches and launcher files, all built once
 * when the class is first used. Static initializers run in declaration order, so RootPath and
 * UserDataPath must stay above the fields built from them. Reassigning a base path later does not
 * update the paths derived from it.
 */
using System;

namespace LANBENOR.Core 
{
    public static class PathConstants
    {
        #region 路径
        /// <summary>
        /// BaseDirectory normally ends with a separator, so "Resource" is appended directly.
        /// CurrentDirectory below has no trailing separator and needs a leading backslash. The two
        /// roots differ whenever the working directory is not the executable's folder.
        /// </summary>
        public static string LaunchRootPath = AppDomain.CurrentDomain.BaseDirectory + "Resource";
        //效验主目录
        public static string RootPath = Environment.CurrentDirectory + @"\Resource";
        //配置目录
        public static string ConfigPath = RootPath + @"\Config\";
        //用户配置目录
        public static string UserConfigPath = @"\Users\{0}\{1}\app\{2}\Config";
        /// <summary>
        /// Format templates: UserConfigPath takes three placeholders and UserConfigFullPath takes
        /// four, the extra first one being a root prefix.
        /// </summary>
        public static string UserConfigFullPath = @"{0}\Users\{1}\{2}\app\{3}\Config";
        //Lib库目录
        public static string LibsPath = RootPath + @"\Libs\";
        //Cef
        public static string LayoutsPath = RootPath + @"\Layouts\";
        public static string EnvirmentPath = RootPath + "\\Tools\\python-3.6.8-amd64";
        //Cef数据目录
        public static string GuzhangGuiCachePath = LaunchRootPath + "\\GuZhangGui3\\Cache";
        public static string UserDataPath = GuzhangGuiCachePath + "\\UserData";
        public static string CefCachePath = UserDataPath + "\\Cache\\";
        //python包缓存路径
        public static string AppDataPath = Environment.GetEnvironmentVariable("APPDATA") + @"\";
        /// <summary>
        /// If APPDATA is unset, the variable reads null and AppDataPath becomes just a backslash,
        /// which roots this path at the current drive.
        /// </summary>
        public static string PythonPacketPath = AppDataPath + @"Python\Python36-32\Lib\site-packages\";

        public static string BullWealth = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\AippUserData";
        //量化策略文件目录
        public static string PrideTia = RootPath + @"\PrideTia";
        //量化服务程序名（进程名）
        public static string LibName = "quantserver";
        public static string LibNameByAnaconda = "quantserver_anaconda";
        //启动程序的根目录
        public static string LauncherRoot = AppDomain.CurrentDomain.BaseDirectory;
        //程序复制到可写盘时的目录名、启动程序文件与资源包
        public static string ExecuteDirectoryName = "AppLauncher";
        public static string AppLaunherFileName = @"AppLauncher\LANBENOR.exe";
        public static string ResourcesPackZIP = "Resources.zip";
        #endregion
    }
}
