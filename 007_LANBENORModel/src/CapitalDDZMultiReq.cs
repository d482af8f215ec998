using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求五日资金流向Desc
    /// 主要用于多日资金流向评分统计
    /// </summary>
    public sealed class CapitalDDZMultiReq : ProtocolStruct
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        private string m_sDtSecCode = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDDZMultiReq()
        {
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The security code is the only field and uses tag 0. ReadFrom must use the same tag.
            _os.Write(sDtSecCode, 0);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0 back into the code. The field starts as an empty string, not null.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
        }
    };
}
