using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 对应服务器的LogoutAccountRsp结构
    /// </summary>
    public sealed class LogoutAccountRsp : ProtocolStruct
    {
        private int m_iRet;
        /// <summary>
        /// 返回值
        /// </summary>		
        public int iRet
        {
            get { return this.m_iRet; }
            set { this.m_iRet = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            // The single field uses tag 0. Any fields added later need new tag numbers.
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.iRet, 0);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // If tag 0 is absent, iRet keeps its current value, which is 0 on a new object.
            // Because of this, a missing field cannot be told apart from a returned 0.
            this.m_iRet = _is.Read(this.iRet, 0, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRet, "iRet");
        }

    }//End Class

}
