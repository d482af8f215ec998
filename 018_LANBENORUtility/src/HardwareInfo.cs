/*
 * Holds several independent helper types in one namespace. HardwareInfo is a record of machine
 * details joined by ToString, and its serial number comes from GenerateSerialNumber, which reads
 * or persists a GUID in the registry. HttpRequestParam and HttpResult carry request name/value
 * pairs and response data, and HttpResult resolves a Location header into an absolute redirect
 * URL. KLineFormula decides a candlestick's colour from its prices, and KeyArgs pairs a WPF key
 * with its modifier keys.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Management;
using System.Windows;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using System.Windows.Threading;
using System.Windows.Input;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 获取硬件信息
    /// </summary>
    public class HardwareInfo
    {
        /// <summary>
        /// 机器型号
        /// </summary>
        public string UnitType { get; set; }

        /// <summary>
        /// 内存数
        /// </summary>
        public string Memory { get; set; }

        /// <summary>
        /// CPU类型
        /// </summary>
        public string CpuType { get; set; }

        /// <summary>
        /// 机器MAC地址
        /// </summary>
        public string Mac { get; set; }

        /// <summary>
        /// 机器分辨率
        /// </summary>
        public string Resolution { get; set; }

        /// <summary>
        /// 机器尺寸
        /// </summary>
        public string ScreenSize { get; set; }

        /// <summary>
        /// 系统框架版本
        /// </summary>
        public string FrameworkVersion { get; set; }

        /// <summary>
        /// 硬盘编号
        /// </summary>
        public string DiskNumber { get; set; }

        /// <summary>
        /// 生成机器唯一序列号
        /// </summary>
        public string SerialNumber
        {
            // Only aliases UUID, so it stays null until GenerateSerialNumber runs or UUID is set
            // directly.
            get { return UUID; }
        }

        /// <summary>
        /// UUID
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// 显示器DPI
        /// </summary>
        public string Dpi { get; set; }

        /// <summary>
        /// 输出辅助信息
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null properties concatenate as empty text, so the output always has nine '#'
            // separators plus any '#' inside the values themselves.
            return UnitType + @"#" + Memory + @"#" + CpuType + @"#" + Mac + @"#" + Resolution + @"#" + ScreenSize + @"#" + FrameworkVersion + @"#" + DiskNumber + @"#" + SerialNumber + @"#" + Dpi;
        }

        /// <summary>
        /// 生成机器唯一的序列号
        /// </summary>
        public void GenerateSerialNumber()
        {
            // The current-user key is checked first, and this local-machine key is only a
            // read-only fallback.
            string SerialRegeditLM = @"SOFTWARE\VELRANEX\AIP";
            string SerialRegeditCU = @"SOFTWARE\VELRANEX\AIP\AIP";
            // Any exception is swallowed, so UUID keeps whatever it held before the failure,
            // possibly null.
            try
            {
                // CreateSubKey opens the key or creates it if absent, so a first run still gets a
                // writable key.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SerialRegeditCU))
                {
                    // A value already stored for the current user wins over every other source.
                    if (key != null && key.GetValue(@"SerialNumber") != null)
                    {
                        UUID = key.GetValue(@"SerialNumber").ToString();
                    }
                    else
                    {
                        // OpenSubKey opens read-only and yields null when the key does not exist,
                        // hence the null check.
                        using (RegistryKey keylm = Registry.LocalMachine.OpenSubKey(SerialRegeditLM))
                        {
                            if (keylm != null && keylm.GetValue(@"SerialNumber") != null)
                            {
                                UUID = keylm.GetValue(@"SerialNumber").ToString();
                            }
                            else
                            {
                                // A fresh GUID is used only when neither registry location holds a
                                // serial number.
                                UUID = Guid.NewGuid().ToString();
                            }
                        }
                        // Writing the chosen value back to the current-user key makes later calls
                        // take the first branch and return the same UUID.
                        key.SetValue(@"SerialNumber", UUID);
                    }
                }
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// HTTP请求的参数封装类
    /// </summary>
    public class HttpRequestParam
    {
        public HttpRequestParam(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// HTTP请求参数名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// HTTP请求参数值
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Http返回参数类
    /// </summary>
    public class HttpResult
    {
        #region 属性

        /// <summary>
        /// Http请求返回的Cookie
        /// </summary>
        public string Cookie { get; set; }

        /// <summary>
        /// Cookie对象集合
        /// </summary>
        public CookieCollection CookieCollection { get; set; }

        /// <summary>
        /// 返回的String类型数据
        /// </summary>
        public string Html { get; set; } = string.Empty;

        /// <summary>
        /// 返回的Byte数组
        /// </summary>
        public byte[] ResultByte { get; set; }

        /// <summary>
        /// header对象
        /// </summary>
        public WebHeaderCollection Header { get; set; }

        /// <summary>
        /// 返回状态说明
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        /// 返回状态码
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// 最后访问的URl
        /// </summary>
        public string ResponseUri { get; set; }

        /// <summary>
        /// 获取重定向的URL
        /// </summary>
        public string RedirectUrl
        {
            get
            {
                try
                {
                    // With no headers or no Location entry, execution falls through to the
                    // empty-string return.
                    if (Header != null && Header.Count > 0)
                    {
                        // The presence test ignores case, so a header stored as "location" or
                        // "LOCATION" is also found.
                        if (Header.AllKeys.Any(x => "location".Equals(x, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            string url = Header["Location"].ToString().Trim();
                            var str = url.ToLower();
                            //如果是相对路径
                            if (!string.IsNullOrWhiteSpace(str))
                            {
                                if (!(str.StartsWith("http://") || str.StartsWith("https://")))
                                {
                                    // If ResponseUri is null or not a valid absolute URI, the Uri
                                    // constructor throws, and the catch makes the property return
                                    // an empty string.
                                    url = new Uri(new Uri(ResponseUri), url).AbsoluteUri;
                                }
                            }
                            return url;
                        }
                    }
                }
                catch { }

                return string.Empty;
            }
        }

        #endregion 属性
    }

    public class KLineFormula
    {
        public KLineFormula()
        {
        }

        /// <summary>
        /// 根据开收价计算K线颜色
        /// </summary>
        /// <returns>true红色  false绿色</returns>
        public static bool CalcKLineColor(double open, double close, double preClose, ref bool isEqualLine)
        {
            bool isRedColor = true;
            isEqualLine = false;
            if (close > open)
            {
                isRedColor = true;
            }
            else if (close < open)
            {
                isRedColor = false;
            }
            else if (close == open)
            {
                isEqualLine = true;
                if (open > preClose)
                {
                    isRedColor = true;
                }
                else
                {
                    isRedColor = false;
                }
            }
            return isRedColor;
        }
    }

    public class KeyArgs
    {
        private Key _key;
        /// <summary>
        /// A new instance means "no modifier" until ModifierKeys is set.
        /// </summary>
        private ModifierKeys _modifierKeys=ModifierKeys.None;

        public KeyArgs()
        {
        }

        public Key Key { get => _key; set => _key = value; }
        public ModifierKeys ModifierKeys { get => _modifierKeys; set => _modifierKeys = value; }
    }
}
