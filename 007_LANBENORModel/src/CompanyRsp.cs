/*
 * Response message wrapping a single CompanyDesc under tag 0, which WriteTo, ReadFrom and Display
 * all handle by that one tag or name.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class CompanyRsp : ProtocolStruct
    {
        private CompanyDesc _companyDesc;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stCompanyDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads by type and tag only, without the current value, and assigns the decoded
            // result over whatever stCompanyDesc held.
            this.stCompanyDesc = _is.Read<CompanyDesc>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<CompanyDesc>(this.stCompanyDesc, "stCompanyDesc");
        }

        public CompanyDesc stCompanyDesc
        {
            get => 
                this._companyDesc;
            set => 
                this._companyDesc = value;
        }
    }
}
