/*
 * Holds one security message, made up of an id, an integer time, the text and a message type. It
 * serializes these under tags 0 to 3 in declaration order, and Display prints the same four
 * fields.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecLiveMsg : ProtocolStruct
    {
        private string m_sId = string.Empty;
        /// <summary>
        /// Stored and encoded as a 32-bit int, read back under tag 1.
        /// </summary>
        private int m_iTime;
        private string m_sMsg = string.Empty;
        /// <summary>
        /// Kept as a plain int rather than an enum, so any integer received is stored and
        /// re-encoded unchanged.
        /// </summary>
        private int m_eSecLiveMsgType;

        public string sId
        {
            get { return m_sId; }
            set { m_sId = value; }
        }

        public int iTime
        {
            get { return m_iTime; }
            set { m_iTime = value; }
        }

        public string sMsg
        {
            get { return m_sMsg; }
            set { m_sMsg = value; }
        }

        public int eSecLiveMsgType
        {
            get { return m_eSecLiveMsgType; }
            set { m_eSecLiveMsgType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos57550 = new ProtocolEncodeStream(_os);
            _tmpos57550.Write(this.m_sId, 0);
            _tmpos57550.Write(this.m_iTime, 1);
            _tmpos57550.Write(this.m_sMsg, 2);
            _tmpos57550.Write(this.m_eSecLiveMsgType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sId = _is.Read(this.m_sId, 0, false);
            this.m_iTime = _is.Read(this.m_iTime, 1, false);
            this.m_sMsg = _is.Read(this.m_sMsg, 2, false);
            this.m_eSecLiveMsgType = _is.Read(this.m_eSecLiveMsgType, 3, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds57551 = new ProtocolDisplayer(_os, _level);
            _ds57551.Display(this.m_sId, "sId");
            _ds57551.Display(this.m_iTime, "iTime");
            _ds57551.Display(this.m_sMsg, "sMsg");
            _ds57551.Display(this.m_eSecLiveMsgType, "eSecLiveMsgType");
        }

    }
}
