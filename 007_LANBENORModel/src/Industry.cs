/*
 * Pairs a security code with a name and carries both through the protocol streams. WriteTo writes
 * sDtSecCode at tag 0 and sName at tag 1, and ReadFrom reads them back from those tags. Both
 * strings start as empty strings rather than null.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 行业对象
    /// </summary>
    public sealed class Industry : ProtocolStruct
    {
        private System.String _sDtSecCode = string.Empty;
        private System.String _sName = string.Empty;

        public Industry()
        {
        }

        public System.String sDtSecCode
        {
            get { return this._sDtSecCode; }
            set { this._sDtSecCode = value; }
        }

        public System.String sName
        {
            get { return this._sName; }
            set { this._sName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(sName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // ReadFrom depends on these tags matching WriteTo; changing a tag number on only one
            // side would put values into the wrong property.
            sDtSecCode = (_is.Read(sDtSecCode, 0, false));
            sName = (_is.Read(sName, 1, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);
            os.Display(sDtSecCode, "sDtSecCode");
            os.Display(sName, "sName");
        }
    }
}
