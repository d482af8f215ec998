/*
 * Pairs a string session id at tag 0 with an int status at tag 1, and serialises, deserialises and
 * displays them through the protocol helpers. IntelliRsp embeds this struct at its tag 2.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IntelliSession : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Defaults to empty rather than null, so an unset id still encodes as a string.
        /// </summary>
        string _sSessionID = string.Empty;

        /// <summary>
        /// Property sSessionID.
        /// </summary>
        public string sSessionID
        {
            get
            {
                return this._sSessionID;
            }
            set
            {
                this._sSessionID = value;
            }
        }

        /// <summary>
        /// Zero until set or read.
        /// </summary>
        int _iSessionStatus;

        /// <summary>
        /// Property iSessionStatus.
        /// </summary>
        public int iSessionStatus
        {
            get
            {
                return this._iSessionStatus;
            }
            set
            {
                this._iSessionStatus = value;
            }
        }

        public IntelliSession()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Writes the id under tag 0 and the status under tag 1, the same pair ReadFrom looks
            // up.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sSessionID, 0);
            _os.Write(this.iSessionStatus, 1);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Both reads pass the current value with the tag, so a new object passes an empty
            // string and zero.
            this.sSessionID = _is.Read(this.sSessionID, 0, false);
            this.iSessionStatus = _is.Read(this.iSessionStatus, 1, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints id then status, labelled with their property names.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sSessionID, @"sSessionID");
            _ds.Display(this.iSessionStatus, @"iSessionStatus");
        }
    }
}
