/*
 * Holds three integers, an on switch and two start intervals, and carries them through the
 * protocol streams under tags 0, 1 and 2. ReadFrom matches the tags used by WriteTo, and Display
 * prints the same three fields by name.
 */
namespace LANBENOR.Model  
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class CommentSwitchInfo : ProtocolStruct
    {
        public CommentSwitchInfo()
        {
        }

        public int iSwitchOn
        {
            get
            {
                return this._iSwitchOn;
            }
            set
            {
                 this._iSwitchOn = value;
            }
        }

        public int iFirstStartInterval
        {
            get
            {
                return this._iFirstStartInterval;
            }
            set
            {
                 this._iFirstStartInterval = value;
            }
        }

        public int iLaterStartInterval
        {
            get
            {
                return this._iLaterStartInterval;
            }
            set
            {
                 this._iLaterStartInterval = value;
            }
        }
        /// <summary>
        /// A new field needs an unused tag here, the same tag in ReadFrom and a line in Display, or
        /// the round trip drops it.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream tmpProtocolEncodeStream_1 = new ProtocolEncodeStream(es);
            tmpProtocolEncodeStream_1.Write(this.iSwitchOn, 0);
            tmpProtocolEncodeStream_1.Write(this.iFirstStartInterval, 1);
            tmpProtocolEncodeStream_1.Write(this.iLaterStartInterval, 2);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSwitchOn = _is.Read(this.iSwitchOn, 0, false);
            this.iFirstStartInterval = _is.Read(this.iFirstStartInterval, 1, false);
            this.iLaterStartInterval = _is.Read(this.iLaterStartInterval, 2, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer tmpPd_1 = new ProtocolDisplayer(_os, _level);
            tmpPd_1.Display(this.iSwitchOn, "iSwitchOn");
            tmpPd_1.Display(this.iFirstStartInterval, "iFirstStartInterval");
            tmpPd_1.Display(this.iLaterStartInterval, "iLaterStartInterval");


        }

        /// <summary>
        /// These fields have no initializer, so they start at 0 and a new instance writes 0 for the
        /// switch and both intervals.
        /// </summary>
        private int _iSwitchOn;
        private int _iFirstStartInterval;
        private int _iLaterStartInterval;
    }
}
