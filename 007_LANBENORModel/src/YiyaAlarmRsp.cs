/*
 * Holds an integer iSubCmd, a string sTips, an integer tTime and a short ucRepeateBit at tags 0 to
 * 3, used alike by ReadFrom, WriteTo and Display. YiyaCalendarRsp in this document has the same
 * fields but puts enmCycleType at tag 3, which moves its ucRepeateBit to tag 4.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class YiyaAlarmRsp : ProtocolStruct
    {
        private int _iSubCmd;
        private string _sTips = string.Empty;
        /// <summary>
        /// tTime is an int with no initializer, so it is 0 until it is set or read.
        /// </summary>
        private int _tTime;
        /// <summary>
        /// A short field, holding -32768 to 32767. ReadFrom assigns Read's result to it without a
        /// cast, unlike the float fields of XRfactor.
        /// </summary>
        private short _ucRepeateBit;

        public YiyaAlarmRsp()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iSubCmd, "iSubCmd");
            displayer.Display(this.sTips, "sTips");
            displayer.Display(this.tTime, "tTime");
            displayer.Display(this.ucRepeateBit, "ucRepeateBit");
        }

        /// <summary>
        /// Fields are read in tag order 0 to 3, each Read being passed the field's current value.
        /// This order must match WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
            this.sTips = _is.Read(this.sTips, 1, false);
            this.tTime = _is.Read(this.tTime, 2, false);
            this.ucRepeateBit = _is.Read(this.ucRepeateBit, 3, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iSubCmd, 0);
            stream.Write(this.sTips, 1);
            stream.Write(this.tTime, 2);
            stream.Write(this.ucRepeateBit, 3);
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
