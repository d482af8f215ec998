/*
 * Carries a single result string as tag 0 of a protocol response; Display, ReadFrom and WriteTo
 * each handle only that field.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class ProcessNewsContentRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts as string.Empty, so a new instance holds an empty string rather than null until
        /// the setter or ReadFrom assigns it.
        /// </summary>
        private string _sResult = string.Empty;

        public string sResult
        {
            get
            {
                return this._sResult;
            }
            set
            {
                this._sResult = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sResult, "sResult");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sResult = _is.Read(this.sResult, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            new ProtocolEncodeStream(_os).Write(this.sResult, 0);
        }
    }
}
