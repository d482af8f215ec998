/*
 * Carries a single company code string under tag 0, so it can be encoded, decoded and printed
 * through the protocol stream types; WriteTo and ReadFrom must keep using the same tag.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBCompanyInfoReq : ProtocolStruct
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string companyCode = String.Empty;

        public string sCompanyCode
        {
            get { return companyCode; }
            set { companyCode = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sCompanyCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sCompanyCode = _is.Read(this.sCompanyCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sCompanyCode, "sCompanyCode");
        }
    }
}
