using System.Text;

using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资金动向Rsp
    /// </summary>
    public sealed class CapitalDetailRsp: ProtocolStruct
    {
        /// <summary>
        /// 资金流向
        /// </summary>
        private List<CapitalDetailDesc> m_vCapitalDetailDesc;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDetailRsp()
        {
        }
        /// <summary>
        /// 资金流向
        /// </summary>
        public List<CapitalDetailDesc> vCapitalDetailDesc
        {
            get { return m_vCapitalDetailDesc; }
            set { m_vCapitalDetailDesc = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The list goes out under tag 0. It stays null until it is assigned, because the
            // constructor does not create it.
            _os.Write(vCapitalDetailDesc, 0);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces the list with the decoded CapitalDetailDesc items from tag 0.
            vCapitalDetailDesc = _is.Read(vCapitalDetailDesc, 0, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vCapitalDetailDesc, "vCapitalDetailDesc");
        }
    };
}
