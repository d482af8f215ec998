/*
 * Wraps a list of AccuPointPriviUserItem entries as the single field vUserList under tag 0,
 * handled by the generic list overloads in all three methods.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class AccuPointPriviUserList : ProtocolStruct
    {
        public AccuPointPriviUserList()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<AccuPointPriviUserItem>(this.vUserList, l.ej(1628063168));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The constructor does not create vUserList, so the current value passed here is null
            // until the property is set.
            this.vUserList = _is.Read<AccuPointPriviUserItem>(this.vUserList, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<AccuPointPriviUserItem>(this.vUserList, 0);
        }

        public List<AccuPointPriviUserItem> vUserList { get; set; }
    }
}
