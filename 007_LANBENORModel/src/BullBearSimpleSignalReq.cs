/*
 * A request for simple signals of one security, with a code at tag 0, a wanted count at tag 1 and
 * an offset at tag 2. A caller sets the fields and WriteTo encodes them; ReadFrom restores them in
 * the same order, and Display prints them.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSimpleSignalReq
    /// </summary>
    public sealed  class BullBearSimpleSignalReq : ProtocolStruct
    {
        /// <summary>
        /// The count and the offset are plain ints with no initializer, so both are 0 on a new
        /// request unless set. Nothing here checks for negative values.
        /// </summary>
        private int _iWantNum;
        private int _iOffset;
        /// <summary>
        /// Starts as an empty string, so the code is not null unless a caller assigns null.
        /// </summary>
        private string _sSecCode = string.Empty;

        public BullBearSimpleSignalReq()
        {
        }

        public string sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }
        public int iWantNum
        {
            get
            {
                return _iWantNum;
            }
            set
            {
                _iWantNum = value;
            }
        }
        public int iOffset
        {
            get
            {
                return _iOffset;
            }
            set
            {
                _iOffset = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // The code is written first, at tag 0, although it is declared last; the tags fix the
            // layout.
            _ds.Write(this._sSecCode, 0);
            _ds.Write(this._iWantNum, 1);
            _ds.Write(this._iOffset, 2);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._iWantNum = _is.Read(this._iWantNum, 1, false);
            this._iOffset = _is.Read(this._iOffset, 2, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // iWantNum and iOffset use the same label keys as in BullBearTrendListReq and
            // BullBearTrendSigExtReq.
            _ds.Display(this._sSecCode, l.ej(1628061741));
            _ds.Display(this._iWantNum, l.ej(1628062191));
            _ds.Display(this._iOffset, l.ej(1628072195));
        }

    }

}
