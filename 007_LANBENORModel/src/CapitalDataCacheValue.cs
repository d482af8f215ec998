using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Value
    /// </summary>
    public sealed class CapitalDataCacheValue: ProtocolStruct
    {
        /// <summary>
        /// Value
        /// </summary>
        private string m_sValue = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDataCacheValue()
        {
        }
        /// <summary>
        /// Value
        /// </summary>
        public string sValue
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The value is the only field and uses tag 0. It starts as an empty string, not null.
            _os.Write(sValue, 0);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0 back, the same tag WriteTo uses.
            sValue = _is.Read(sValue, 0, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sValue, "sValue");
        }
    };
}
