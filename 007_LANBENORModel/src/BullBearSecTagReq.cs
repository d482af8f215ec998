/*
 * A request for security tags on one date, carrying a list of security codes at tag 0 and an
 * integer date at tag 1. WriteTo and ReadFrom handle the two fields in that order, and Display
 * prints them under labels from l.ej.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSecTagReq
    /// </summary>
    public sealed  class BullBearSecTagReq : ProtocolStruct
    {
        private int _iDate;
        /// <summary>
        /// Null until set, so a request built with the constructor alone has no code list.
        /// </summary>
        private List<string> _vSecCode;

        public BullBearSecTagReq()
        {
        }

        public int iDate
        {
            get
            {
                return _iDate;
            }
            set
            {
                _iDate = value;
            }
        }
        public List<string> vSecCode
        {
            get
            {
                return _vSecCode;
            }
            set
            {
                _vSecCode = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // The code list is written first, at tag 0, ahead of the date, although the date field
            // is declared first; the tags set the layout, not the declaration order.
            _ds.Write<string>(this._vSecCode, 0);
            _ds.Write(this._iDate, 1);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vSecCode = _is.Read<string>(this._vSecCode, 0, false);
            this._iDate = _is.Read(this._iDate, 1, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this._vSecCode, l.ej(1628072466));
            // The date uses the same label key as iDate in the other structs here.
            _ds.Display(this._iDate, l.ej(1628073872));
        }

    }

}
