/*
 * Response carrying one int pay status under tag 0, written by WriteTo, read back by ReadFrom and
 * printed by Display.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportPayResultRsp : ProtocolStruct
    {
        public ReportPayResultRsp() { }
        #region 协议属性
        private int m_iPayStatus;
        public int iPayStatus
        {
            get { return m_iPayStatus; }
            set { m_iPayStatus = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iPayStatus, 0);
        }

        /// <summary>
        /// The current value, zero on a new instance, is handed to Read with tag 0, and the result
        /// is stored back into iPayStatus.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iPayStatus = _is.Read(this.iPayStatus, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iPayStatus, "iPayStatus");
        }

        #endregion
    }
}
