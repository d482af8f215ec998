/*
 * Holds a record of eleven fields and moves it between properties, a tagged stream and a text
 * dump. ReadFrom fills the properties from tags 0 to 10, WriteTo writes the same properties under
 * the same tags, and Display prints them in that same order. The three methods share only the
 * properties. A field added, removed or renumbered in one method has to be changed in the other
 * two as well, or a written record would no longer read back into the same property.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class AccuPointPriviConverCode : ProtocolStruct
    {
        /// <summary>
        /// Only the two string properties get a starting value here. The int and long properties
        /// keep their language default of zero, so neither string is null before ReadFrom runs.
        /// </summary>
        public AccuPointPriviConverCode()
        {
            this.sConverCode = string.Empty;
            this.sGenReason = string.Empty;
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sConverCode, l.ej(1628064478));
            displayer.Display(this.lGenTimeStamp, l.ej(1628064192));
            displayer.Display(this.lInvalidTimeStamp, l.ej(1628064367));
            displayer.Display(this.iStatus, l.ej(1628064659));
            displayer.Display(this.iAccountId, l.ej(1628065485));
            displayer.Display(this.iOpenNumber, l.ej(1628064460));
            displayer.Display(this.sGenReason, l.ej(1628064442));
            displayer.Display(this.lCommitTimeStamp, l.ej(1628064425));
            displayer.Display(this.iCodeType, l.ej(1628064402));
            displayer.Display(this.iSubjectType, l.ej(1628064678));
            displayer.Display(this.iOpenUnit, l.ej(1628064386));
        }

        /// <summary>
        /// Fields are read in ascending tag order 0 to 10, each under the same tag WriteTo uses for
        /// it, and the current property value is passed with every call.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sConverCode = _is.Read(this.sConverCode, 0, false);
            this.lGenTimeStamp = _is.Read(this.lGenTimeStamp, 1, false);
            this.lInvalidTimeStamp = _is.Read(this.lInvalidTimeStamp, 2, false);
            this.iStatus = _is.Read(this.iStatus, 3, false);
            // iAccountId is declared long but is read with ReadUInt32, matching the WriteUInt32
            // call for tag 4 in WriteTo. The two calls must stay paired if the property type
            // changes.
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 4, false);
            this.iOpenNumber = _is.Read(this.iOpenNumber, 5, false);
            this.sGenReason = _is.Read(this.sGenReason, 6, false);
            this.lCommitTimeStamp = _is.Read(this.lCommitTimeStamp, 7, false);
            this.iCodeType = _is.Read(this.iCodeType, 8, false);
            this.iSubjectType = _is.Read(this.iSubjectType, 9, false);
            this.iOpenUnit = _is.Read(this.iOpenUnit, 10, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Every write below goes through this local stream built on es rather than through es
            // itself.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sConverCode, 0);
            stream.Write(this.lGenTimeStamp, 1);
            stream.Write(this.lInvalidTimeStamp, 2);
            stream.Write(this.iStatus, 3);
            stream.WriteUInt32(this.iAccountId, 4);
            stream.Write(this.iOpenNumber, 5);
            stream.Write(this.sGenReason, 6);
            stream.Write(this.lCommitTimeStamp, 7);
            stream.Write(this.iCodeType, 8);
            stream.Write(this.iSubjectType, 9);
            stream.Write(this.iOpenUnit, 10);
        }

        public string sConverCode { get; set; }

        public long lGenTimeStamp { get; set; }

        public long lInvalidTimeStamp { get; set; }

        public int iStatus { get; set; }

        public long iAccountId { get; set; }

        public int iOpenNumber { get; set; }

        public string sGenReason { get; set; }

        public long lCommitTimeStamp { get; set; }

        public int iCodeType { get; set; }

        public int iSubjectType { get; set; }

        public int iOpenUnit { get; set; }
    }
}
