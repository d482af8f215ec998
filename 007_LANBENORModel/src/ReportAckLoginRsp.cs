/*
 * Response holding a single tip message string, encoded and decoded under tag 0 and printed by
 * Display under its property name.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportAckLoginRsp : ProtocolStruct
    {
        public ReportAckLoginRsp() { }
        #region 协议属性
        /// <summary>
        /// Starts as string.Empty, so an unset message is written as an empty string; ReadFrom
        /// passes this current value to Read along with tag 0.
        /// </summary>
        private string m_sTipMsg = string.Empty;
        public string sTipMsg
        {
            get { return m_sTipMsg; }
            set { m_sTipMsg = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sTipMsg, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTipMsg = _is.Read(this.sTipMsg, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTipMsg, "sTipMsg");
        }

        #endregion
    }
}
