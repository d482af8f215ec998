/*
 * Response body holding a single list of MarginTradeInfo entries under tag 0. WriteTo encodes it,
 * ReadFrom replaces the property with the decoded list, and Display prints it under an l.ej label.
 * The list is null on a fresh instance.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// protocol::StructSNet_MarginTradeRsp
    /// </summary>
    public sealed class MarginTradeRsp : ProtocolStruct
    {
        /// <summary>
        /// type=DtCode.DtMarginTrade
        /// subscribe result
        /// </summary>
        private List<MarginTradeInfo> _vMarginTradeInfo;

        public MarginTradeRsp()
        {
        }

        /// <summary>
        /// type=DtCode.DtMarginTrade
        /// subscribe result
        /// </summary>
        public List<MarginTradeInfo> vMarginTradeInfo
        {
            get { return _vMarginTradeInfo; }
            set { _vMarginTradeInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vMarginTradeInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 here must match the tag WriteTo uses; the decoded value replaces whatever list
            // was set before.
            vMarginTradeInfo = _is.Read(vMarginTradeInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vMarginTradeInfo, l.ej(1628109217));
        }
    }
}
