/*
 * Carries one security's per-day large-order figures as a tagged protocol struct: a code and a
 * name, an integer date, two double net values and a long share count. WriteTo encodes the six
 * fields under tags 0 to 5 through a ProtocolEncodeStream, ReadFrom decodes them by the same tags,
 * and Display prints them with labels in the same order. The three methods share only the private
 * fields. Each field must keep the same tag in WriteTo and ReadFrom for a round trip to restore
 * it.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSecDDZ
    /// </summary>
    public sealed  class BullBearSecDDZ : ProtocolStruct
    {
        private int _iDate;
        private double _dLargeNetVol;
        private double _dLargeNetAmt;
        private long _lActualShares;
        /// <summary>
        /// Both strings start as string.Empty rather than null, so an instance that was never
        /// filled still has non-null text in sSecCode and sSecName.
        /// </summary>
        private string _sSecCode = string.Empty;
        private string _sSecName = string.Empty;

        public BullBearSecDDZ()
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
        public string sSecName
        {
            get
            {
                return _sSecName;
            }
            set
            {
                _sSecName = value;
            }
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
        public double dLargeNetVol
        {
            get
            {
                return _dLargeNetVol;
            }
            set
            {
                _dLargeNetVol = value;
            }
        }
        public double dLargeNetAmt
        {
            get
            {
                return _dLargeNetAmt;
            }
            set
            {
                _dLargeNetAmt = value;
            }
        }
        public long lActualShares
        {
            get
            {
                return _lActualShares;
            }
            set
            {
                _lActualShares = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the incoming stream and writes each field under its tag. The tag identifies
            // the field in the encoding, so a new field needs an unused number that is repeated in
            // ReadFrom.
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            _ds.Write(this._sSecCode, 0);
            _ds.Write(this._sSecName, 1);
            _ds.Write(this._iDate, 2);
            _ds.Write(this._dLargeNetVol, 3);
            _ds.Write(this._dLargeNetAmt, 4);
            _ds.Write(this._lActualShares, 5);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read takes the field's current value and its tag, and its result replaces the
            // field; every field here is read with false as the last argument.
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            this._iDate = _is.Read(this._iDate, 2, false);
            this._dLargeNetVol = _is.Read(this._dLargeNetVol, 3, false);
            this._dLargeNetAmt = _is.Read(this._dLargeNetAmt, 4, false);
            this._lActualShares = _is.Read(this._lActualShares, 5, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Labels come from l.ej with fixed numeric keys. Each field uses the same key as the
            // field of the same name in the other structs of this model.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, l.ej(1628061741));
            _ds.Display(this._sSecName, l.ej(1628065405));
            _ds.Display(this._iDate, l.ej(1628073872));
            _ds.Display(this._dLargeNetVol, l.ej(1628071942));
            _ds.Display(this._dLargeNetAmt, l.ej(1628072179));
            _ds.Display(this._lActualShares, l.ej(1628072160));
        }

    }

}
