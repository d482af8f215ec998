/*
 * Holds two integer sort settings, a field selector at tag 0 and a sort type at tag 1, which are
 * encoded, decoded and printed in that order. The values pass through as given, and nothing here
 * limits them to a range.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSortAttr
    /// </summary>
    public sealed  class BullBearSortAttr : ProtocolStruct
    {
        /// <summary>
        /// Both fields are 0 on a new instance, and WriteTo sends 0 if they are never set.
        /// </summary>
        private int _iSortField;
        private int _iSortType;

        public BullBearSortAttr()
        {
        }

        public int iSortField
        {
            get
            {
                return _iSortField;
            }
            set
            {
                _iSortField = value;
            }
        }
        public int iSortType
        {
            get
            {
                return _iSortType;
            }
            set
            {
                _iSortType = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // The field selector goes at tag 0 and the sort type at tag 1, matching the reads in
            // ReadFrom.
            _ds.Write(this._iSortField, 0);
            _ds.Write(this._iSortType, 1);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iSortField = _is.Read(this._iSortField, 0, false);
            this._iSortType = _is.Read(this._iSortType, 1, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iSortField, l.ej(1628072665));
            _ds.Display(this._iSortType, l.ej(1628072648));
        }

    }

}
