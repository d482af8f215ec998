/*
 * Carries a single int, iWantNum, as tag 0 of a protocol request; Display, ReadFrom and WriteTo
 * each handle only that field.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class ProPlateChanceReq : ProtocolStruct
    {
        private int _iWantNum;

        public int iWantNum
        {
            get
            {
                return this._iWantNum;
            }
            set
            {
                this._iWantNum = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.iWantNum, "iWantNum");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // A new instance holds 0 here, and that value is passed into Read as the current
            // value.
            this.iWantNum = _is.Read(this.iWantNum, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            new ProtocolEncodeStream(_os).Write(this.iWantNum, 0);
        }
    }
}
