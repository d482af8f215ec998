/*
 * Collects basic machine information: OS version and bitness, hardware details read through WMI,
 * and a per-machine identifier stored in a file under local application data. The two info
 * properties build new objects and re-query on every access. The identifier is read or created
 * once and then cached for the process.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 本机信息（埋点基础信息用）：系统版本、硬件概况和本机唯一标识（保存在本地，首次生成）
    /// </summary>
    public class ComputerInfoHelper
    {
        /// <summary>
        /// The file is in the user's local application data folder, so each Windows user profile
        /// gets its own identifier.
        /// </summary>
        private static readonly string GuidPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LANBENOR", "client.guid");
        private string _guid;

        public OSSystemInfo OSSystemInfo => new OSSystemInfo
        {
            VersionType = Environment.OSVersion.Platform.ToString(),
            Version = Environment.OSVersion.Version.ToString(),
            Type = Environment.Is64BitOperatingSystem ? "64" : "32"
        };

        /// <summary>
        /// Each access runs three WMI queries; a failed query gives an empty string instead of an
        /// exception.
        /// </summary>
        public HardwareInfo HardwareInfo => new HardwareInfo
        {
            UnitType = Query("Win32_ComputerSystem", "Model"),
            Memory = Query("Win32_ComputerSystem", "TotalPhysicalMemory"),
            CpuType = Query("Win32_Processor", "Name"),
            Mac = ComputerInfo.MacAddress,
            Resolution = $"{SystemParameters.PrimaryScreenWidth}*{SystemParameters.PrimaryScreenHeight}",
            FrameworkVersion = Environment.Version.ToString()
        };

        public string Guid
        {
            get
            {
                if (_guid != null)
                    return _guid;
                try
                {
                    // Surrounding whitespace is trimmed, so a file with only a newline counts as
                    // empty and a new identifier is made.
                    if (File.Exists(GuidPath))
                        _guid = File.ReadAllText(GuidPath).Trim();
                    if (string.IsNullOrEmpty(_guid))
                    {
                        // Format "N" gives 32 hex digits with no hyphens. The directory is created
                        // before writing because it may not exist on first run.
                        _guid = System.Guid.NewGuid().ToString("N");
                        Directory.CreateDirectory(Path.GetDirectoryName(GuidPath));
                        File.WriteAllText(GuidPath, _guid);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Warn("读写本机标识失败", ex);
                    // If reading or writing fails, any value already obtained is kept; otherwise a
                    // new in-memory identifier is cached for this process. In that case it is not
                    // saved, so the next run may produce a different one.
                    _guid = _guid ?? System.Guid.NewGuid().ToString("N");
                }
                return _guid;
            }
        }

        private static string Query(string wmiClass, string property)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher($"SELECT {property} FROM {wmiClass}"))
                    return searcher.Get().Cast<ManagementBaseObject>().Select(o => o[property]?.ToString()).FirstOrDefault() ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
