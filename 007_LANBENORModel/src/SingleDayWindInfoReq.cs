/*
 * Carries a date string and an int id, written under tags 0 and 1 and read back under the same
 * tags. The date is kept as text, so this type does not parse or check its format.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SingleDayWindInfoReq:ProtocolStruct
    {
        public SingleDayWindInfoReq()
        {
        }

        public string sDate
        {
            get { return m_sDate; }
            set { m_sDate = value; }
        }

        public int iWindID
        {
            get { return m_iWindID; }
            set { m_iWindID = value; }
        }

        private string m_sDate = string.Empty;
        /// <summary>
        /// The id defaults to 0 on a new request, and the date defaults to empty.
        /// </summary>
        private int m_iWindID;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(sDate, 0);
            encodes.Write(iWindID, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);
            iWindID = _is.Read(iWindID, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDate, "sDate");
            displayer.Display(iWindID, "iWindID");
        }
    }
}
