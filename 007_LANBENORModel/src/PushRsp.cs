/*
 * A response carrying one map from string keys to int values, which is written, read and displayed
 * under number 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class PushRsp : ProtocolStruct
    {
        public PushRsp()
        {
        }

        /// <summary>
        /// Null in a new instance; nothing here allocates the dictionary.
        /// </summary>
        private Dictionary<string, int> _mpPushResult;

        public Dictionary<string, int> mpPushResult
        {
            get
            {
                return _mpPushResult;
            }
            set
            {
                _mpPushResult = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The type arguments are given explicitly for the map overload, and Display does the
            // same.
            _os.Write<string, int>(mpPushResult, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the map back under the same number 0.
            mpPushResult = _is.Read(mpPushResult, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, int>(mpPushResult, "mpPushResult");
        }

    }
}
