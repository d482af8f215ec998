/*
 * Wraps a single string, sIDOfTVChannel, under tag 0 for encoding, decoding and display as a
 * ProtocolStruct.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AddtionalInfo : ProtocolStruct
    {
        public AddtionalInfo()
        {
        }

        public string sIDOfTVChannel
        {
            get
            {
                return this.tvChannelId;
            }
            set
            {
                this.tvChannelId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.sIDOfTVChannel, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sIDOfTVChannel = _is.Read(this.sIDOfTVChannel, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sIDOfTVChannel, l.ej(1628062349));
        }

        /// <summary>
        /// Starts as string.Empty, so an unset instance writes an empty string at tag 0. The
        /// property name differs from the field name tvChannelId, but both refer to this one value.
        /// </summary>
        private string tvChannelId = string.Empty;
    }
}
