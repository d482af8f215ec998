/*
 * Holds the status values of a tracking record: creation and open times, event and action types,
 * background colour and log type. All six are strings mapped by BuryPointAttribute to short keys.
 * None is marked IsLower, so GetContent sends them with their case unchanged.
 */
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    public class BuryPointStatusInfo : IBuryPoint
    {
        /// <summary>
        /// Kept as a string, so the time's format is whatever the caller writes; nothing here
        /// converts or checks it.
        /// </summary>
        private string _createtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [BuryPointAttribute("ct")]
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        private string _opentime;
        /// <summary>
        /// 打开时间
        /// </summary>
        [BuryPointAttribute("ot")]
        public string opentime
        {
            get { return _opentime; }
            set { _opentime = value; }
        }

        private string _event_type;
        /// <summary>
        /// 事件类型
        /// </summary>
        [BuryPointAttribute("et")]
        public string event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }

        private string _action_type;
        /// <summary>
        /// 双击第一次,双击第二次事件
        /// </summary>
        [BuryPointAttribute("at")]
        public string action_type
        {
            get { return _action_type; }
            set { _action_type = value; }
        }

        private string _color;
        /// <summary>
        /// 页面背景颜色
        /// </summary>
        [BuryPointAttribute("cl")]
        public string color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Stored as text, so the levels listed above are sent as the characters "0" or "1".
        /// </summary>
        private string _log_type;
        /// <summary>
        /// 日志类型 0=级别1 大日志 css    1 =级别2 统计 jss
        /// </summary>
        [BuryPointAttribute("lt")]
        public string log_type
        {
            get { return _log_type; }
            set { _log_type = value; }
        }
    }
}
