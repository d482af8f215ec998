/*
 * Wraps a list of AccuPointPriviConverCode records as a single field under tag 0, which is read,
 * written and displayed through the generic list overloads.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class AccuPointPriviConverCodeList : ProtocolStruct
    {
        public AccuPointPriviConverCodeList()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<AccuPointPriviConverCode>(this.vList, l.ej(1628063090));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The constructor leaves vList null, so on a fresh instance the current value handed
            // to Read is null.
            this.vList = _is.Read<AccuPointPriviConverCode>(this.vList, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<AccuPointPriviConverCode>(this.vList, 0);
        }

        public List<AccuPointPriviConverCode> vList { get; set; }
    }
}
