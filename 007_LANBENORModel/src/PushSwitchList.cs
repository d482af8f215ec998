/*
 * Wraps a list of PushSwitchInfo entries so the whole list moves through the protocol streams as
 * one field, number 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PushSwitchList : ProtocolStruct
    {
        public PushSwitchList()
        {
        }

        /// <summary>
        /// Null in a new instance; no empty list is created.
        /// </summary>
        private List<PushSwitchInfo> _vSwitchList;

        public List<PushSwitchInfo> vSwitchList
        {
            get
            {
                return _vSwitchList;
            }
            set
            {
                _vSwitchList = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vSwitchList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is passed in, and the result replaces it.
            vSwitchList = _is.Read(vSwitchList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vSwitchList, "vSwitchList");
        }

    }
}
