/*
 * Wraps a list of AccuPointPriviRecordItem entries as the single field vItem under tag 0, which is
 * read, written and displayed through the generic list overloads.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class AccuPointPriviRecordList : ProtocolStruct
    {
        public AccuPointPriviRecordList()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<AccuPointPriviRecordItem>(this.vItem, l.ej(1628063200));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // vItem is null on a fresh instance, because the constructor does not create it, so
            // null is the current value passed here.
            this.vItem = _is.Read<AccuPointPriviRecordItem>(this.vItem, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<AccuPointPriviRecordItem>(this.vItem, 0);
        }

        public List<AccuPointPriviRecordItem> vItem { get; set; }
    }
}
