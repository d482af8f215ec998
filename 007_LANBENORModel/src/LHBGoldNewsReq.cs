/*
 * Sends a single account ID as an int under tag 0, with reading, writing and display handled
 * through the protocol stream types.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBGoldNewsReq : ProtocolStruct
    {
        /// <summary>
        /// Holds 0 until set or read, and WriteTo sends whatever value is present without checking
        /// it.
        /// </summary>
        private int accountId = 0;
        public int iAccountID
        {
            get { return accountId; }
            set { accountId = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iAccountID, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iAccountID = _is.Read(this.iAccountID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iAccountID, "iAccountID");
        }
    }
}
