/*
 * Response record holding a list of SecLiveMsg entries under tag 0 and an integer status under tag
 * 1, with matching encode, decode and display.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecLiveMsgRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or read; ReadFrom passes the current list into Read with tag 0.
        /// </summary>
        private List<SecLiveMsg> m_vSecLiveMsg;
        /// <summary>
        /// Plain int status; this class gives no meaning to its values.
        /// </summary>
        private int m_iLiveMsgStatus;

        public List<SecLiveMsg> vSecLiveMsg
        {
            get { return m_vSecLiveMsg; }
            set { m_vSecLiveMsg = value; }
        }

        public int iLiveMsgStatus
        {
            get { return m_iLiveMsgStatus; }
            set { m_iLiveMsgStatus = value; }
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos8960 = new ProtocolEncodeStream(_os);
            _tmpos8960.Write(this.m_vSecLiveMsg, 0);
            _tmpos8960.Write(this.m_iLiveMsgStatus, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_vSecLiveMsg = _is.Read<SecLiveMsg>(this.m_vSecLiveMsg, 0, false);
            this.m_iLiveMsgStatus = _is.Read(this.m_iLiveMsgStatus, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds8961 = new ProtocolDisplayer(_os, _level);
            _ds8961.Display(this.m_vSecLiveMsg, "vSecLiveMsg");
            _ds8961.Display(this.m_iLiveMsgStatus, "iLiveMsgStatus");
        }

    }
}
