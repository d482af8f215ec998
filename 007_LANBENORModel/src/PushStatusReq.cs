/*
 * A request pairing an ID string with a PushData and a bDel flag, serialised under numbers 0 to 2
 * in declaration order and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PushStatusReq : ProtocolStruct
    {
        public PushStatusReq()
        {
        }

        private string _sId = string.Empty;

        /// <summary>
        /// Null until assigned or read, while sId starts as an empty string and bDel as false.
        /// </summary>
        private PushData _stPushData;

        private bool _bDel;

        public string sId
        {
            get
            {
                return _sId;
            }
            set
            {
                _sId = value;
            }
        }

        public PushData stPushData
        {
            get
            {
                return _stPushData;
            }
            set
            {
                _stPushData = value;
            }
        }

        public bool bDel
        {
            get
            {
                return _bDel;
            }
            set
            {
                _bDel = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // These numbers pair each field with its read in ReadFrom, so the two methods must
            // change together.
            _os.Write(sId, 0);
            _os.Write(stPushData, 1);
            _os.Write(bDel, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sId = _is.Read(sId, 0, false);
            // The PushData is read through the generic overload, while sId and bDel pass their
            // current value.
            stPushData = _is.Read<PushData>(1, false);
            bDel = _is.Read(bDel, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sId, "sId");
            _ds.Display(stPushData, "stPushData");
            _ds.Display(bDel, "bDel");
        }

    }
}
