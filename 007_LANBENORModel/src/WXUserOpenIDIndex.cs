/*
 * Holds one string, sUnionID, which starts as string.Empty, is read and written at tag 0, and is
 * shown by Display.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXUserOpenIDIndex : ProtocolStruct
    {
        private string _sUnionID = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            // Passes the same label argument that WXUserBaseInfo uses for its own sUnionID field.
            new ProtocolDisplayer(_os, _level).Display(this._sUnionID, l.ej(1628168833));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sUnionID = _is.Read(this._sUnionID, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this._sUnionID, 0);
        }

        public string sUnionID
        {
            get
            {
                return this._sUnionID;
            }
            set
            {
                this._sUnionID = value;
            }
        }
    }
}
