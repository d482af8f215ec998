/*
 * Holds a response with one flat list of CapitalAllDDZDesc under tag 0, which is written, read and
 * displayed in single calls. NF5DayCapitalAllDDZRsp wraps the same element type in an outer list;
 * here the items are CapitalAllDDZDesc directly.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    //--Resp--
    public sealed class NFCapitalAllDDZRsp : ProtocolStruct
    {

        /// <summary>
        /// This field is null until assigned or read, and the getter returns the stored list
        /// itself.
        /// </summary>
        private List<CapitalAllDDZDesc> m_tmpLANBENOR_vCapitalAllDDZDesc = null;


        public NFCapitalAllDDZRsp()
        {
        }

       
        /// <summary>
        /// 股票列表A股排序 排名5日内大/中/小的资金进出情况
        /// </summary>
        public List<CapitalAllDDZDesc> vCapitalAllDDZDesc { get { return m_tmpLANBENOR_vCapitalAllDDZDesc; } set { m_tmpLANBENOR_vCapitalAllDDZDesc = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<CapitalAllDDZDesc>(m_tmpLANBENOR_vCapitalAllDDZDesc, 0);

        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list read from tag 0 takes the place of the current one.
            m_tmpLANBENOR_vCapitalAllDDZDesc = _is.Read<CapitalAllDDZDesc>(m_tmpLANBENOR_vCapitalAllDDZDesc, 0, false);
        }


        override public void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<CapitalAllDDZDesc>(m_tmpLANBENOR_vCapitalAllDDZDesc, protocol_define.E(1628081228));
        }
    }
}
