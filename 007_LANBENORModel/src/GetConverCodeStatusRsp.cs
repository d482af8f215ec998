/*
 * Carries one page of code status results: a list of AccuPointPriviConverCode entries under tag 0
 * and an integer total under tag 1. WriteTo, ReadFrom and Display all handle the list first and
 * the total second.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetConverCodeStatusRsp : ProtocolStruct
    {
        List<AccuPointPriviConverCode> m_vConverCode;
        /// <summary>
        /// Stored separately from vConverCode; nothing here ties it to the list's Count.
        /// </summary>
        int m_iTotal;

        public GetConverCodeStatusRsp()
        {
        }

        public List<AccuPointPriviConverCode> vConverCode
        {
            get { return m_vConverCode; }
            set { m_vConverCode = value; }
        }

        public int iTotal
        {
            get { return m_iTotal; }
            set { m_iTotal = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<AccuPointPriviConverCode>(vConverCode, 0);
            _os.Write(iTotal, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list is null on a new instance; the current reference is passed to Read and
            // replaced by its result.
            vConverCode = _is.Read<AccuPointPriviConverCode>(vConverCode, 0, false);
            iTotal = _is.Read(iTotal, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<AccuPointPriviConverCode>(vConverCode, "vConverCode");
            _ds.Display(iTotal, "iTotal");
        }

    }
}
