/*
 * Carries two integer settings, a file format number and a speech type number, as a protocol
 * struct. Both are encoded, decoded and displayed by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TargetSpeechParam : ProtocolStruct
    {
        public TargetSpeechParam()
        {
        }
        public int eFileFormat
        {
            get
            {
                return this._eFileFormat;
            }
            set
            {
                this._eFileFormat = value;
            }
        }
        public int eSpeechType
        {
            get
            {
                return this._eSpeechType;
            }
            set
            {
                this._eSpeechType = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tagging starts at 1 here, and nothing is written at tag 0. A peer must read the
            // format at tag 1 and the speech type at tag 2.
            _os.Write(this.eFileFormat, 1);
            _os.Write(this.eSpeechType, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eFileFormat = _is.Read(this.eFileFormat, 1, false);
            this.eSpeechType = _is.Read(this.eSpeechType, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.eFileFormat, "eFileFormat");
            _ds.Display(this.eSpeechType, "eSpeechType");
        }
        /// <summary>
        /// Both fields start at 0 until they are set or read.
        /// </summary>
        private int _eFileFormat;
        private int _eSpeechType;
    }
}
