/*
 * Message holding a description text and a number text. They are encoded as two strings under tags
 * 0 and 1, decoded from the same tags, and printed by name in Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 页面开奖结果
    /// 对应服务器的LotNumResult结构
    /// </summary>
    public sealed class LotNumResult : ProtocolStruct
    {
        /// <summary>
        /// Starts as an empty string rather than null, as does m_sNumber, so an untouched object
        /// encodes two empty strings.
        /// </summary>
        private string m_sDescriptio = string.Empty;
        /// <summary>
        /// 描述
        /// </summary>		
        public string sDescriptio
        {
            get { return this.m_sDescriptio; }
            set { this.m_sDescriptio = value; }
        }

        /// <summary>
        /// Kept as text; the code here neither parses nor checks its content.
        /// </summary>
        private string m_sNumber = string.Empty;
        /// <summary>
        /// 号码
        /// </summary>		
        public string sNumber
        {
            get { return this.m_sNumber; }
            set { this.m_sNumber = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.sDescriptio, 0);
            _os_.Write(this.sNumber, 1);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each string is read under the tag WriteTo used, with the current value passed in and
            // the result stored in the backing field.
            this.m_sDescriptio = _is.Read(this.sDescriptio, 0, false);
            this.m_sNumber = _is.Read(this.sNumber, 1, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDescriptio, "sDescriptio");
            _ds.Display(this.sNumber, "sNumber");
        }

    }//End Class

}
