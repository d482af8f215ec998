/*
 * One switch entry made of two ints, a type and a state. They are written and read under numbers 0
 * and 1 and shown by Display, and PushSwitchList carries a list of these entries.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PushSwitchInfo : ProtocolStruct
    {
        public PushSwitchInfo()
        {
        }

        /// <summary>
        /// Both ints start at 0, and this class does not limit the values either one can hold.
        /// </summary>
        private int _iSwitchType;

        private int _iSwitchState;

        public int iSwitchType
        {
            get
            {
                return _iSwitchType;
            }
            set
            {
                _iSwitchType = value;
            }
        }

        public int iSwitchState
        {
            get
            {
                return _iSwitchState;
            }
            set
            {
                _iSwitchState = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSwitchType, 0);
            _os.Write(iSwitchState, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The type is read before the state, matching the order and numbers in WriteTo.
            iSwitchType = _is.Read(iSwitchType, 0, false);
            iSwitchState = _is.Read(iSwitchState, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iSwitchType, "iSwitchType");
            _ds.Display(iSwitchState, "iSwitchState");
        }

    }
}
