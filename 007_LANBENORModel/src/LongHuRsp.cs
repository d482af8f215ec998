/*
 * Response message carrying a single list of STLongHu entries. WriteTo encodes the list under tag
 * 0, ReadFrom decodes it from tag 0, and Display prints it as vtLongHu.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 对应服务器的LongHuRsp结构
    /// </summary>
    public sealed class LongHuRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null until it is assigned or decoded; the whole list is one field in the
        /// encoding.
        /// </summary>
        private List<STLongHu> m_vtLongHu;
        /// <summary>
        /// 龙虎榜数据
        /// </summary>		
        public List<STLongHu> vtLongHu
        {
            get { return this.m_vtLongHu; }
            set { this.m_vtLongHu = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.vtLongHu, 0);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes the current list in and stores the list read from tag 0 in the backing field.
            this.m_vtLongHu = _is.Read(this.vtLongHu, 0, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtLongHu, "vtLongHu");
        }

    }//End Class

}
