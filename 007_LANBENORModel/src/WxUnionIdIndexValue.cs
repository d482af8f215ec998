/*
 * Wraps one string, sWxOpenId, which ReadFrom and WriteTo handle at tag 0 and Display prints.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxUnionIdIndexValue : ProtocolStruct
    {
        /// <summary>
        /// Starts as string.Empty, so writing a new instance without setting it passes an empty
        /// string to Write rather than null.
        /// </summary>
        private string _sWxOpenId = string.Empty;

        public WxUnionIdIndexValue()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sWxOpenId, "sWxOpenId");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sWxOpenId = _is.Read(this.sWxOpenId, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.sWxOpenId, 0);
        }

        public string sWxOpenId
        {
            get
            {
                return this._sWxOpenId;
            }
            set
            {
                this._sWxOpenId = value;
            }
        }
    }
}
