/*
 * Holds a response carrying a list of lists of CapitalAllDDZDesc under tag 0. Write, Read and
 * Display are each given List<CapitalAllDDZDesc> as the element type, so the outer list's items
 * are themselves lists. All three calls must keep that same nesting.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    //--Resp--
    public sealed class NF5DayCapitalAllDDZRsp : ProtocolStruct
    {
        /// <summary>
        /// This field is null until assigned or read, and the getter returns this same nested list,
        /// not a copy.
        /// </summary>
        private List<List<CapitalAllDDZDesc>> m_tmpLANBENOR_vvCapitalAllDDZ = null;


        public NF5DayCapitalAllDDZRsp()
        {
        }
        /// <summary>
        /// 股票列表A股排序排名5日内大/中/小的资金进出情况
        /// </summary>
        public List<List<CapitalAllDDZDesc>> vvCapitalAllDDZ { get { return m_tmpLANBENOR_vvCapitalAllDDZ; } set { m_tmpLANBENOR_vvCapitalAllDDZ = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<List<CapitalAllDDZDesc>>(m_tmpLANBENOR_vvCapitalAllDDZ, 0);

        }


        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            m_tmpLANBENOR_vvCapitalAllDDZ = _is.Read<List<CapitalAllDDZDesc>>(m_tmpLANBENOR_vvCapitalAllDDZ, 0, false);
        }


        override public void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<List<CapitalAllDDZDesc>>(m_tmpLANBENOR_vvCapitalAllDDZ, protocol_define.E(1628081250));
        }
    }
}
