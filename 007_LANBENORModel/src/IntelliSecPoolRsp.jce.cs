/*
 * Holds a single list of IntelliDaySec entries under tag 0. WriteTo and ReadFrom move that list
 * through the protocol stream, and Display gives a named text dump of it.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IntelliSecPoolRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Starts as null; only ReadFrom or the setter gives it a list.
        /// </summary>
        List<IntelliDaySec> _vtDaySec;

        /// <summary>
        /// Property vtDaySec.
        /// </summary>
        public List<IntelliDaySec> vtDaySec
        {
            get
            {
                return this._vtDaySec;
            }
            set
            {
                this._vtDaySec = value;
            }
        }

        public IntelliSecPoolRsp()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The whole list is passed to one Write call under tag 0.
            _os.Write(this.vtDaySec, 0);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The current list, null on a fresh object, is passed in and replaced by the returned
            // value.
            this.vtDaySec = _is.Read(this.vtDaySec, 0, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtDaySec, @"vtDaySec");
        }
    }
}
