/*
 * Pairs an int sequence number with a list of ModuleVersion entries under tags 0 and 1, read back
 * and printed in the same order.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CurrentModuleVersion : ProtocolStruct
    {
        private int _iSeq;
        /// <summary>
        /// Null until set or decoded; the sequence number defaults to 0.
        /// </summary>
        private System.Collections.Generic.List<ModuleVersion> _vModuleVersion;

        public int iSeq
        {
            get { return _iSeq; }
            set { _iSeq = value; }
        }

        public System.Collections.Generic.List<ModuleVersion> vModuleVersion
        {
            get { return _vModuleVersion; }
            set { _vModuleVersion = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // Tag 0 for the sequence and tag 1 for the list must match the reads in ReadFrom.
            os.Write(_iSeq, 0);
            os.Write(_vModuleVersion, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iSeq = _is.Read(_iSeq, 0, false);
            // The list read passes its current value with tag 1, like every list read in these
            // records.
            _vModuleVersion = _is.Read(_vModuleVersion, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iSeq, "iSeq");
            _ds.Display(_vModuleVersion, "vModuleVersion");
        }
    }
}
