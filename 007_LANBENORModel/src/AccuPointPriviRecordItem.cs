/*
 * Represents one entry of six fields, kept as ints, a string and a long, under tags 0 to 5.
 * AccuPointPriviRecordList holds a List of these entries. Display, ReadFrom and WriteTo walk the
 * fields in the same tag order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class AccuPointPriviRecordItem : ProtocolStruct
    {
        public AccuPointPriviRecordItem()
        {
            // sEndDay is the only reference-typed property, so it is the only one given a default.
            // The rest start at zero.
            this.sEndDay = string.Empty;
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iType, l.ej(1628063021));
            displayer.Display(this.iOpenDays, l.ej(1628063009));
            displayer.Display(this.iOpenType, l.ej(1628062993));
            displayer.Display(this.sEndDay, l.ej(1628062977));
            displayer.Display(this.lTimeStamp, l.ej(1628064751));
            displayer.Display(this.iSpendPoints, l.ej(1628063219));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The tags 0 to 5 here must stay identical to those in WriteTo. A shifted tag on one
            // side would pair a stored value with the wrong property.
            this.iType = _is.Read(this.iType, 0, false);
            this.iOpenDays = _is.Read(this.iOpenDays, 1, false);
            this.iOpenType = _is.Read(this.iOpenType, 2, false);
            this.sEndDay = _is.Read(this.sEndDay, 3, false);
            this.lTimeStamp = _is.Read(this.lTimeStamp, 4, false);
            this.iSpendPoints = _is.Read(this.iSpendPoints, 5, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // All six fields are written in tag order through this one local stream built on es.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iType, 0);
            stream.Write(this.iOpenDays, 1);
            stream.Write(this.iOpenType, 2);
            stream.Write(this.sEndDay, 3);
            stream.Write(this.lTimeStamp, 4);
            stream.Write(this.iSpendPoints, 5);
        }

        public int iType { get; set; }

        public int iOpenDays { get; set; }

        public int iOpenType { get; set; }

        public string sEndDay { get; set; }

        public long lTimeStamp { get; set; }

        public int iSpendPoints { get; set; }
    }
}
