/*
 * Carries three fields, an int, a string and an int, under tags 0 to 2. ReadFrom, WriteTo and
 * Display all visit them in that order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class AccuPointPriviInfo : ProtocolStruct
    {
        /// <summary>
        /// The end day is kept as a string rather than a timestamp, so it is the only field needing
        /// a default. The two ints start at zero.
        /// </summary>
        public AccuPointPriviInfo()
        {
            this.sPriviEndDay = string.Empty;
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iPriviType, l.ej(1628063078));
            displayer.Display(this.sPriviEndDay, l.ej(1628063061));
            displayer.Display(this.iPriviLeftDays, l.ej(1628063042));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // These tag numbers must match the ones in WriteTo, because both methods identify each
            // field by its number.
            this.iPriviType = _is.Read(this.iPriviType, 0, false);
            this.sPriviEndDay = _is.Read(this.sPriviEndDay, 1, false);
            this.iPriviLeftDays = _is.Read(this.iPriviLeftDays, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iPriviType, 0);
            stream.Write(this.sPriviEndDay, 1);
            stream.Write(this.iPriviLeftDays, 2);
        }

        public int iPriviType { get; set; }

        public string sPriviEndDay { get; set; }

        public int iPriviLeftDays { get; set; }
    }
}
