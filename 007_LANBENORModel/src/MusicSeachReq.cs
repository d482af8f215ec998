/*
 * Carries a song name and a singer name as a request, written under tags 0 and 1 and read back
 * from the same tags. Display prints both, with labels shared with MusicKnownledgeInfo.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class MusicSeachReq : ProtocolStruct
    {
        /// <summary>
        /// Both strings default to empty, so an unset request still writes two empty strings.
        /// </summary>
        private String m_tmpLANBENOR_sMusicName = string.Empty;
        private String m_tmpLANBENOR_sMusicSinger = string.Empty;

        public MusicSeachReq()
        { }

        public String sMusicName { get { return m_tmpLANBENOR_sMusicName; } set { m_tmpLANBENOR_sMusicName = value; } }
        public String sMusicSinger { get { return m_tmpLANBENOR_sMusicSinger; } set { m_tmpLANBENOR_sMusicSinger = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(m_tmpLANBENOR_sMusicName, 0);
            _os.Write(m_tmpLANBENOR_sMusicSinger, 1);
        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads must use the same tags as WriteTo; swapping them would put the singer into the
            // name field.
            m_tmpLANBENOR_sMusicName = _is.Read(m_tmpLANBENOR_sMusicName, 0, false);
            m_tmpLANBENOR_sMusicSinger = _is.Read(m_tmpLANBENOR_sMusicSinger, 1, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(m_tmpLANBENOR_sMusicName, protocol_define.E(1628081481));
            _ds.Display(m_tmpLANBENOR_sMusicSinger, protocol_define.E(1628081660));
        }
    }
}
