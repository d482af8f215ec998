/*
 * Wraps a list of SecDailyInfo under tag 0, and WriteTo, ReadFrom and Display each touch only that
 * list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 单支股票日K缓存信息
    /// </summary>
    public sealed class SingleSecDailyCacheInfo:ProtocolStruct
    {
        public SingleSecDailyCacheInfo()
        {
        }

        public List<SecDailyInfo> value
        {
            get { return m_value; }
            // Inside this setter, value is the setter's implicit parameter, not the property of
            // the same name; in WriteTo and ReadFrom, value means the property.
            set { m_value = value; }
        }

        /// <summary>
        /// The list has no initializer and is null until it is set or read.
        /// </summary>
        private List<SecDailyInfo> m_value;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(value, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            value = _is.Read(value, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(value, "value");
        }
    }
}
