using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Key
    /// </summary>
    public sealed class CapitalDataCacheKey: ProtocolStruct
    {
        /// <summary>
        /// Key
        /// </summary>
        private string m_sKey = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDataCacheKey()
        {
        }
        /// <summary>
        /// Key
        /// </summary>
        public string sKey
        {
            get { return m_sKey; }
            set { m_sKey = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The key is the only field and uses tag 0. It starts as an empty string, not null.
            _os.Write(sKey, 0);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0 back, the same tag WriteTo uses.
            sKey = _is.Read(sKey, 0, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sKey, "sKey");
        }
    };
}
