/*
 * Wraps the IAConsultStock record returned for a security lookup, the only field, under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetConsultStockInfoRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until it is assigned or read; Display is given it as it is.
        /// </summary>
        IAConsultStock m_stIAConsultStock;

        public GetConsultStockInfoRsp()
        {
        }

        public IAConsultStock stIAConsultStock
        {
            get { return m_stIAConsultStock; }
            set { m_stIAConsultStock = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stIAConsultStock, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read by type and tag only, with no current value passed in, unlike the string and
            // number fields elsewhere here.
            stIAConsultStock = _is.Read<IAConsultStock>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<IAConsultStock>(stIAConsultStock, "stIAConsultStock");
        }

    }
}
