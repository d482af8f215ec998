/*
 * Holds a response with a single list of TypeConditionSearch items under tag 0. There is only one
 * field, so each method builds its helper inline and makes one call to write, read or display the
 * list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 条件选股响应
    /// </summary>
    public sealed class MutilConditionSearchRsp : ProtocolStruct
    {
        /// <summary>
        /// This field has no initializer, so it is null until a setter or ReadFrom assigns it.
        /// </summary>
        private List<TypeConditionSearch> m_tmpLANBENOR_vtTypeConditionSearch;

        public MutilConditionSearchRsp()
        { }

        public List<TypeConditionSearch> vtTypeConditionSearch { get { return m_tmpLANBENOR_vtTypeConditionSearch; } set { m_tmpLANBENOR_vtTypeConditionSearch = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<TypeConditionSearch>(m_tmpLANBENOR_vtTypeConditionSearch, 0);
        }


        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list read under tag 0 replaces the current one.
            m_tmpLANBENOR_vtTypeConditionSearch = _is.Read<TypeConditionSearch>(m_tmpLANBENOR_vtTypeConditionSearch, 0, false);

        }


        override public void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<TypeConditionSearch>(m_tmpLANBENOR_vtTypeConditionSearch, protocol_define.E(1628081278));
        }
    }
}
