/*
 * A protocol message carrying a sequence number and a list of ModuleVersion entries. It is written
 * and read by numbered tags and can print itself through Display.
 */
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Core
{
    public sealed class CurrentModuleVersion : Protocol.ProtocolStruct
    {
        private int _iSeq = new int();
        private System.Collections.Generic.List<ModuleVersion> _vModuleVersion = null;

        public int iSeq
        {
            get
            {
                return _iSeq;
            }
            set
            {
                _iSeq = value;
      
            }
        }

        public System.Collections.Generic.List<ModuleVersion> vModuleVersion
        {
            get
            {
                return _vModuleVersion;
            }
            set
            {
                _vModuleVersion = value;
      
            }
        }

        /// <summary>
        /// iSeq goes under tag 0 and the list under tag 1. ReadFrom looks up the same tags, so
        /// renumbering only one side breaks decoding.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _tarsOs = new ProtocolEncodeStream(es);
            _tarsOs.Write(iSeq, 0);
            _tarsOs.Write<ModuleVersion>(vModuleVersion, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the field's current value and its tag, with false as the third
            // argument, and its result replaces the field.
            iSeq = _is.Read(iSeq, 0, false);
            vModuleVersion = _is.Read<ModuleVersion>(vModuleVersion, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _tarsDs = new ProtocolDisplayer(_os, _level);
            _tarsDs.Display(iSeq, "iSeq");
            _tarsDs.Display<ModuleVersion>(vModuleVersion, "vModuleVersion");
        }
    }
    // CurrentModuleVersion
}
