/*
 * Tags a push with a data type number, a business ID and a message ID, which are written and read
 * under numbers 0 to 2 and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PushType : ProtocolStruct
    {
        public PushType()
        {
        }

        /// <summary>
        /// A plain int starting at 0; the class does not restrict which type numbers are used.
        /// </summary>
        private int _ePushDataType;

        /// <summary>
        /// Both string fields start as empty strings, never null, in a new instance.
        /// </summary>
        private string _sBusinessId = string.Empty;

        private string _sMsgId = string.Empty;

        public int ePushDataType
        {
            get
            {
                return _ePushDataType;
            }
            set
            {
                _ePushDataType = value;
            }
        }

        public string sBusinessId
        {
            get
            {
                return _sBusinessId;
            }
            set
            {
                _sBusinessId = value;
            }
        }

        public string sMsgId
        {
            get
            {
                return _sMsgId;
            }
            set
            {
                _sMsgId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The write order and numbers must stay aligned with ReadFrom for all three fields.
            _os.Write(ePushDataType, 0);
            _os.Write(sBusinessId, 1);
            _os.Write(sMsgId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each call passes the field's current value along with its number.
            ePushDataType = _is.Read(ePushDataType, 0, false);
            sBusinessId = _is.Read(sBusinessId, 1, false);
            sMsgId = _is.Read(sMsgId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(ePushDataType, "ePushDataType");
            _ds.Display(sBusinessId, "sBusinessId");
            _ds.Display(sMsgId, "sMsgId");
        }
    }
}
