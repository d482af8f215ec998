/*
 * Carries one push entry (a message ID, a DtPushData payload, a status, an end time and a
 * public-notice flag) through the protocol streams. WriteTo writes the five fields under numbers 0
 * to 4, and ReadFrom reads them back under the same numbers, so the two methods must give each
 * field the same number. Display prints the fields under their property names.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class PushDataCache : ProtocolStruct
    {
        public PushDataCache()
        {
        }

        private string _sMessageID = string.Empty;
        /// <summary>
        /// Not initialised, so it is null until set or read; WriteTo hands it to the stream as it
        /// is.
        /// </summary>
        private DtPushData _stPushData;
        private int _eMessageStatus;
        /// <summary>
        /// Held as a long, yet WriteTo and ReadFrom move it with the 32-bit unsigned calls, so both
        /// sides must keep using WriteUInt32 and ReadUInt32 under number 3.
        /// </summary>
        private long _iEffectEndTime;
        private bool _isPubMessage = false; //是否是公告

        public string sMessageID
        {
            get
            {
                return _sMessageID;
            }
            set
            {
                _sMessageID = value;
            }
        }
        public DtPushData stPushData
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
        public int eMessageStatus
        {
            get
            {
                return _eMessageStatus;
            }
            set
            {
                _eMessageStatus = value;
            }
        }
        public long iEffectEndTime
        {
            get
            {
                return _iEffectEndTime;
            }
            set
            {
                _iEffectEndTime = value;
            }
        }
        public bool isPubMessage
        {
            get
            {
                return _isPubMessage;
            }
            set
            {
                _isPubMessage = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the caller's stream in a new ProtocolEncodeStream before writing the fields.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sMessageID, 0);
            _os.Write(stPushData, 1);
            _os.Write(eMessageStatus, 2);
            _os.WriteUInt32(iEffectEndTime, 3);
            _os.Write(isPubMessage, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sMessageID = _is.Read(sMessageID, 0, false);
            // Reads the struct through the generic overload instead of passing the current value,
            // unlike the other fields.
            stPushData = _is.Read<DtPushData>(1, false);
            eMessageStatus = _is.Read(eMessageStatus, 2, false);
            iEffectEndTime = _is.ReadUInt32(iEffectEndTime, 3, false);
            isPubMessage = _is.Read(isPubMessage, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sMessageID, "sMessageID");
            _ds.Display(stPushData, "stPushData");
            _ds.Display(eMessageStatus, "eMessageStatus");
            _ds.Display(iEffectEndTime, "iEffectEndTime");
            _ds.Display(isPubMessage, "isPubMessage");
        }
    }
}
