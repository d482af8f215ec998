/*
 * Holds three strings and moves them through the protocol stream under tags 1, 2 and 3; no field
 * here uses tag 0. WriteTo, ReadFrom and Display each walk the fields in the same order, so a
 * change to one field's tag must be made in both WriteTo and ReadFrom.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IntelliTextResult : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// All three strings start as string.Empty, so an unset result encodes as empty text rather
        /// than null.
        /// </summary>
        string _sOriginResult = string.Empty;

        /// <summary>
        /// Property sOriginResult.
        /// </summary>
        public string sOriginResult
        {
            get
            {
                return this._sOriginResult;
            }
            set
            {
                this._sOriginResult = value;
            }
        }

        string _sDisplayResult = string.Empty;

        /// <summary>
        /// Property sDisplayResult.
        /// </summary>
        public string sDisplayResult
        {
            get
            {
                return this._sDisplayResult;
            }
            set
            {
                this._sDisplayResult = value;
            }
        }

        string _sReadResult = string.Empty;

        /// <summary>
        /// Property sReadResult.
        /// </summary>
        public string sReadResult
        {
            get
            {
                return this._sReadResult;
            }
            set
            {
                this._sReadResult = value;
            }
        }

        public IntelliTextResult()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Numbering begins at 1: sOriginResult is written under tag 1, not 0, and ReadFrom
            // must look for it there.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sOriginResult, 1);
            _os.Write(this.sDisplayResult, 2);
            _os.Write(this.sReadResult, 3);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Reads tags 1 to 3 to match WriteTo; a read at tag 0 would not reach sOriginResult.
            this.sOriginResult = _is.Read(this.sOriginResult, 1, false);
            this.sDisplayResult = _is.Read(this.sDisplayResult, 2, false);
            this.sReadResult = _is.Read(this.sReadResult, 3, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Output labels match the property names, in write order.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sOriginResult, @"sOriginResult");
            _ds.Display(this.sDisplayResult, @"sDisplayResult");
            _ds.Display(this.sReadResult, @"sReadResult");
        }
    }
}
