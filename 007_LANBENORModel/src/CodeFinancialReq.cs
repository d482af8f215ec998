/*
 * Holds a market number and a security code and moves them through the protocol streams as tags 0
 * and 1.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CodeFinancialReq : ProtocolStruct
    {
        long m_iMarket;
        /// <summary>
        /// The code starts as an empty string rather than null.
        /// </summary>
        string m_csCode = string.Empty;

        public long iMarket
        {
            get
            {
                return m_iMarket;
            }
            set
            {
                m_iMarket = value;
            }
        }

        public string sCode
        {
            get
            {
                return m_csCode;
            }
            set
            {
                m_csCode = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The long market goes out through WriteUInt32 and comes back through ReadUInt32. The
            // code string uses the plain Write and Read<string>.
            _os.WriteUInt32(this.iMarket, 0);
            _os.Write(this.sCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iMarket = _is.ReadUInt32(this.iMarket, 0, false);
            this.sCode = _is.Read<string>(this.sCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iMarket, "iMarket");
            _ds.Display(this.sCode, "sCode");
        }
    }
}
