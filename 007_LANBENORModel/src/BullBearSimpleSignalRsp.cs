/*
 * A response holding a list of BullBearSimpleSignal records at tag 0, passed to the generic Write,
 * Read and Display overloads typed to that record. IsNoPermision is not part of that record's
 * encoding, so records decoded here carry no value for that flag from the encoded data.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSimpleSignalRsp
    /// </summary>
    public sealed  class BullBearSimpleSignalRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or decoded.
        /// </summary>
        private List<BullBearSimpleSignal> _vBullBearSimpleSignal;

        public BullBearSimpleSignalRsp()
        {
        }

        public List<BullBearSimpleSignal> vBullBearSimpleSignal
        {
            get
            {
                return _vBullBearSimpleSignal;
            }
            set
            {
                _vBullBearSimpleSignal = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // A single field at tag 0; adding a second field would need a new tag repeated in
            // ReadFrom.
            _ds.Write<BullBearSimpleSignal>(this._vBullBearSimpleSignal, 0);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vBullBearSimpleSignal = _is.Read<BullBearSimpleSignal>(this._vBullBearSimpleSignal, 0, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<BullBearSimpleSignal>(this._vBullBearSimpleSignal, l.ej(1628072693));
        }

    }

}
