/*
 * Response carrying three strings, a ticket, a tip message and a target message, under tags 0, 1
 * and 2. WriteTo writes them in that order, ReadFrom reads the same tags into the same properties
 * and Display prints them by name.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportScanRsp : ProtocolStruct
    {
        public ReportScanRsp() { }
        #region 协议属性
        /// <summary>
        /// All three strings start as string.Empty, so a response built without setting them still
        /// encodes three empty strings.
        /// </summary>
        private string m_sTicket = string.Empty;
        public string sTicket
        {
            get { return m_sTicket; }
            set { m_sTicket = value; }
        }

        private string m_sTipMsg = string.Empty;
        public string sTipMsg
        {
            get { return m_sTipMsg; }
            set { m_sTipMsg = value; }
        }

        private string m_sTargetMsg = string.Empty;
        public string sTargetMsg
        {
            get { return m_sTargetMsg; }
            set { m_sTargetMsg = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sTicket, 0);
            _os.Write(sTipMsg, 1);
            _os.Write(sTargetMsg, 2);
        }

        /// <summary>
        /// Each Read receives the property's current string and its tag; the tag numbers here must
        /// match WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTicket = _is.Read(this.sTicket, 0, false);
            this.sTipMsg = _is.Read(this.sTipMsg, 1, false);
            this.sTargetMsg = _is.Read(this.sTargetMsg, 2, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTicket, "sTicket");
            _ds.Display(this.sTipMsg, "sTipMsg");
            _ds.Display(this.sTargetMsg, "sTargetMsg");
        }

        #endregion
    }
}
