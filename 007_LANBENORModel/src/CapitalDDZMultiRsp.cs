using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 五日资金流向Rsp
    /// 主要用于多日资金流向评分统计
    /// </summary>
    public sealed class CapitalDDZMultiRsp : ProtocolStruct
    {
        /// <summary>
        /// 五日资金流
        /// </summary>
        private List<List<CapitalDDZDesc>> m_vCapitalDDZ;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDDZMultiRsp()
        {
        }
        /// <summary>
        /// 资金流向
        /// </summary>
        public List<List <CapitalDDZDesc>> vvCapitalDDZ
        {
            get { return m_vCapitalDDZ; }
            set { m_vCapitalDDZ = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The nested list goes out under tag 0. Each inner list holds one series of
            // CapitalDDZDesc items.
            _os.Write(vvCapitalDDZ, 0);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces the whole nested list with the decoded one. The field stays null until it
            // is set or read, because the constructor does not create it.
            vvCapitalDDZ = _is.Read(vvCapitalDDZ, 0, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Prints the nested list together with each CapitalDDZDesc inside it.
            _ds.Display(vvCapitalDDZ, "vvCapitalDDZ");
        }
    };
}
