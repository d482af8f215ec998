/*
 * Carries two lists of MarginTradeMkt records, one behind the SZ-named property and one behind the
 * SH-named property. WriteTo emits them under tags 0 and 1. ReadFrom fills them back from the same
 * tags, and Display prints each with a label fetched through l.ej. Both lists start null and stay
 * null until set or read.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// StructSNet_MarginTradeMktRsp
    /// </summary>
    public sealed class MarginTradeMktRsp : ProtocolStruct
    {
        /// <summary>
        /// type=DtCode.DtMarginTrade
        /// total result
        /// </summary>
        private List<MarginTradeMkt> _vtSZMarginTrade;

        /// <summary>
        /// type=DtCode.DtMarginTrade
        /// total result
        /// </summary>
        private List<MarginTradeMkt> _vtSHMarginTrade;

        public MarginTradeMktRsp()
        {
        }

        /// <summary>
        /// type=DtCode.DtMarginTrade
        /// total result
        /// </summary>
        public List<MarginTradeMkt> vtSZMarginTrade
        {
            get { return _vtSZMarginTrade; }
            set { _vtSZMarginTrade = value; }
        }

        /// <summary>
        /// type=DtCode.DtMarginTrade
        /// total result
        /// </summary>
        public List<MarginTradeMkt> vtSHMarginTrade
        {
            get { return _vtSHMarginTrade; }
            set { _vtSHMarginTrade = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag order 0 then 1 must match ReadFrom below; swapping the tags here alone would put
            // each list into the other's property on decode.
            _os.Write(vtSZMarginTrade, 0);
            _os.Write(vtSHMarginTrade, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each property takes whatever the decoder returns for its tag, so a list set before
            // the call is replaced rather than merged.
            vtSZMarginTrade = _is.Read(vtSZMarginTrade, 0, false);
            vtSHMarginTrade = _is.Read(vtSHMarginTrade, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtSZMarginTrade, l.ej(1628109261));
            _ds.Display(vtSHMarginTrade, l.ej(1628109239));
        }
    }
}
