/*
 * Carries a begin date and an end date as ints under tags 0 and 1 for the protocol streams.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBHistoryDateReq : ProtocolStruct
    {
        /// <summary>
        /// Both dates start at 0. Nothing here checks that iBegDate is not after iEndDate, so any
        /// pair of ints is encoded as given.
        /// </summary>
        private int begDate = 0;
        private int endDate = 0;
        public int iBegDate
        {
            get { return begDate; }
            set { begDate = value; }
        }

        public int iEndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iBegDate, 0);
            // The end date follows the begin date, and ReadFrom reads them back in the same tag
            // order.
            _os.Write(this.iEndDate, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iBegDate = _is.Read(this.iBegDate, 0, false);
            this.iEndDate = _is.Read(this.iEndDate, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iBegDate, "iBegDate");
            _ds.Display(this.iEndDate, "iEndDate");
        }
    }
}
