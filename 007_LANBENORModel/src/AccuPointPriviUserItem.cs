/*
 * Pairs an account id with an end timestamp, both long properties, under tags 0 and 1.
 * AccuPointPriviUserList holds a List of these items.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class AccuPointPriviUserItem : ProtocolStruct
    {
        public AccuPointPriviUserItem()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iAccountId, l.ej(1628065485));
            displayer.Display(this.lEndTimeStamp, l.ej(1628063188));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The account id goes through ReadUInt32 although the property is a long, matching
            // WriteUInt32 in WriteTo. Keep the two calls paired.
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
            this.lEndTimeStamp = _is.Read(this.lEndTimeStamp, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.WriteUInt32(this.iAccountId, 0);
            stream.Write(this.lEndTimeStamp, 1);
        }

        public long iAccountId { get; set; }

        public long lEndTimeStamp { get; set; }
    }
}
