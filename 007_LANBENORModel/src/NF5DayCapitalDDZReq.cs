/*
 * Holds a request made of a security code string, a byte array vGuid and an int eCapitalDDZType.
 * The wire tags do not follow declaration order: eCapitalDDZType is tag 1 and vGuid is tag 2.
 * ReadFrom and Display follow that same tag order. Any change must keep WriteTo and ReadFrom
 * agreeing on the tag and the type of each field.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NF5DayCapitalDDZReq : ProtocolStruct
    {
        private String m_tmpLANBENOR_sDtSecCode = string.Empty;
        /// <summary>
        /// The byte array starts null and stays so until assigned or read.
        /// </summary>
        private byte[] m_tmpLANBENOR_vGuid = null;
        /// <summary>
        /// This field starts at 1 rather than 0, so a request that never sets it still sends 1.
        /// </summary>
        private int m_tmpLANBENOR_eCapitalDDZType = 1;

        public NF5DayCapitalDDZReq()
        {
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        public String sDtSecCode { get { return m_tmpLANBENOR_sDtSecCode; } set { m_tmpLANBENOR_sDtSecCode = value; } }
        /// <summary>
        /// GUID
        /// </summary>
        public byte[] vGuid { get { return m_tmpLANBENOR_vGuid; } set { m_tmpLANBENOR_vGuid = value; } }
        /// <summary>
        /// 筛选5日内大/中/小三种单进行统计 非必选
        /// </summary>
        public int eCapitalDDZType { get { return m_tmpLANBENOR_eCapitalDDZType; } set { m_tmpLANBENOR_eCapitalDDZType = value; } }


        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(m_tmpLANBENOR_sDtSecCode, 0);
            _os.Write(m_tmpLANBENOR_eCapitalDDZType, 1);
            // vGuid is written after the int even though it is declared before it; its tag, 2,
            // decides where it goes on the wire.
            _os.Write(m_tmpLANBENOR_vGuid, 2);

        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            m_tmpLANBENOR_sDtSecCode = _is.Read(m_tmpLANBENOR_sDtSecCode, 0, false);
            m_tmpLANBENOR_eCapitalDDZType = _is.Read(m_tmpLANBENOR_eCapitalDDZType, 1, false);
            // The byte array from tag 2 replaces whatever array the field held before.
            m_tmpLANBENOR_vGuid = _is.Read(m_tmpLANBENOR_vGuid, 2, false);
        }


        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(m_tmpLANBENOR_sDtSecCode, protocol_define.E(1628065587));
            _ds.Display(m_tmpLANBENOR_eCapitalDDZType, protocol_define.E(1628070546));
            _ds.Display(m_tmpLANBENOR_vGuid, protocol_define.E(1628065174));
        }
    }
}
