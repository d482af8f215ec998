/*
 * Holds five values at tags 0 to 4: an integer iSubCmd, a string sTips, an integer tTime, an
 * integer enmCycleType and a short ucRepeateBit. The fields match YiyaAlarmRsp except that
 * enmCycleType takes tag 3. As a result, ucRepeateBit sits at tag 4 here but at tag 3 there, so
 * the two types do not share a tag for it.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class YiyaCalendarRsp : ProtocolStruct
    {
        private int _iSubCmd;
        private string _sTips = string.Empty;
        private int _tTime;
        /// <summary>
        /// An int with no initializer, so it is 0 until set or read. Nothing in this class
        /// restricts its values.
        /// </summary>
        private int _enmCycleType;
        /// <summary>
        /// Uses tag 4 here, where YiyaAlarmRsp uses tag 3 for its field of the same name.
        /// </summary>
        private short _ucRepeateBit;

        public YiyaCalendarRsp()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iSubCmd, "iSubCmd");
            displayer.Display(this.sTips, "sTips");
            displayer.Display(this.tTime, "tTime");
            displayer.Display(this.enmCycleType, "enmCycleType");
            displayer.Display(this.ucRepeateBit, "ucRepeateBit");
        }

        /// <summary>
        /// Reads tags 0 to 4 in order, each Read being passed the field's current value. WriteTo
        /// uses the same tags.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
            this.sTips = _is.Read(this.sTips, 1, false);
            this.tTime = _is.Read(this.tTime, 2, false);
            this.enmCycleType = _is.Read(this.enmCycleType, 3, false);
            this.ucRepeateBit = _is.Read(this.ucRepeateBit, 4, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The fields are written into a new ProtocolEncodeStream wrapping es, in tag order.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iSubCmd, 0);
            stream.Write(this.sTips, 1);
            stream.Write(this.tTime, 2);
            stream.Write(this.enmCycleType, 3);
            stream.Write(this.ucRepeateBit, 4);
        }

        public int iSubCmd
        {
            get
            {
                return this._iSubCmd;
            }
            set
            {
                this._iSubCmd = value;
            }
        }

        public string sTips
        {
            get
            {
                return this._sTips;
            }
            set
            {
                this._sTips = value;
            }
        }

        public int tTime
        {
            get
            {
                return this._tTime;
            }
            set
            {
                this._tTime = value;
            }
        }

        public int enmCycleType
        {
            get
            {
                return this._enmCycleType;
            }
            set
            {
                this._enmCycleType = value;
            }
        }

        public short ucRepeateBit
        {
            get
            {
                return this._ucRepeateBit;
            }
            set
            {
                this._ucRepeateBit = value;
            }
        }
    }
}
