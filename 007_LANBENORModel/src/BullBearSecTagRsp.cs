/*
 * A response carrying a list of BullBearSecTag entries at tag 0. The whole list is handed to the
 * generic Write, Read and Display overloads typed to BullBearSecTag.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSecTagRsp
    /// </summary>
    public sealed  class BullBearSecTagRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on construction, and it stays null until assigned or decoded.
        /// </summary>
        private List<BullBearSecTag> _vSecTag;

        public BullBearSecTagRsp()
        {
        }

        public List<BullBearSecTag> vSecTag
        {
            get
            {
                return _vSecTag;
            }
            set
            {
                _vSecTag = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // With only one field, tag 0 here and in ReadFrom is the struct's whole encoded
            // layout.
            _ds.Write<BullBearSecTag>(this._vSecTag, 0);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vSecTag = _is.Read<BullBearSecTag>(this._vSecTag, 0, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<BullBearSecTag>(this._vSecTag, l.ej(1628072451));
        }

    }

}
