/*
 * Wraps a list of InvestAdviseInfo records so the whole list can be written and read as one
 * protocol struct under tag 0, and printed under its property name.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class InvestAdviseInfoList : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance; it is set only through the property or ReadFrom.
        /// </summary>
        List<InvestAdviseInfo> _vInvestAdviseInfo;

        /// <summary>
        /// Property vInvestAdviseInfo.
        /// </summary>
        public List<InvestAdviseInfo> vInvestAdviseInfo
        {
            get
            {
                return this._vInvestAdviseInfo;
            }
            set
            {
                this._vInvestAdviseInfo = value;
            }
        }

        public InvestAdviseInfoList()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // One Write call carries the whole list, and each element is an InvestAdviseInfo with
            // its own tags 0 to 4.
            _os.Write(this.vInvestAdviseInfo, 0);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Passes the current list, null on a fresh object, and stores what the stream returns.
            this.vInvestAdviseInfo = _is.Read(this.vInvestAdviseInfo, 0, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.vInvestAdviseInfo, @"vInvestAdviseInfo");
        }
    }
}
