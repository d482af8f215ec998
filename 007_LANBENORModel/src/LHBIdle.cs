/*
 * Pairs an ID string with a name string under tags 0 and 1, so the entry can be encoded, decoded
 * and printed through the protocol stream types.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBIdle : ProtocolStruct
    {
        /// <summary>
        /// Both strings start empty, so Display has a value to print even before ReadFrom runs.
        /// </summary>
        private string idleId = String.Empty;
        private string idleName = String.Empty;
        public string sIdleID
        {
            get { return idleId; }
            set { idleId = value; }
        }

        public string sIdleName
        {
            get { return idleName; }
            set { idleName = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sIdleID, 0);
            _os.Write(this.sIdleName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The ID is read first, matching the order in which WriteTo writes it.
            this.sIdleID = _is.Read(this.sIdleID, 0, false);
            this.sIdleName = _is.Read(this.sIdleName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sIdleID, "sIdleID");
            _ds.Display(this.sIdleName, "sIdleName");
        }
    }
}
