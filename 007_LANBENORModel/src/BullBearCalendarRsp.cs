/*
 * Response carrying a list of integer dates under tag 0, with no result code or message.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BullBearCalendarRsp : ProtocolStruct
    {
        public BullBearCalendarRsp()
        {
        }
        /// <summary>
        /// Left null by the constructor; ReadFrom replaces it with whatever the decoder returns for
        /// tag 0.
        /// </summary>
        public List<int> vDate { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<int>(this.vDate, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDate = _is.Read<int>(this.vDate, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display<int>(this.vDate, "vDate");
        }
    }
}
