/*
 * Plain data holder for one log line, carrying its time, level and message as strings with no
 * validation or change notification.
 */
using System.Windows;
using System.Windows.Controls;
using LANBENOR.ControlsLibrary;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using LANBENOR.Model;
using LANBENOR.Modules.QuantPlatform;

namespace LANBENOR.Modules.QuantPlatform
{
    public class LogInfoModel
    {
        /// <summary>
        /// 日志时间
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 日志级别
        /// </summary>
        public string Level { get; set; }
    
        /// <summary>
        /// 日志消息
        /// </summary>
        public string Msg { get; set; }
    }
}
