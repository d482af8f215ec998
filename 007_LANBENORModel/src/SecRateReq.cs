/*
 * Carries one security code as a protocol request: WriteTo puts sDtSecCode under tag 0, ReadFrom
 * reads it back from the same tag, and Display prints it. The code starts as an empty string, so
 * an unset request holds an empty code, not null.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecRateReq : ProtocolStruct
    {
        string _sDtSecCode = string.Empty;

        public SecRateReq()
        {
        }
        
        public string sDtSecCode { get => _sDtSecCode; set => _sDtSecCode = value; }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, nameof(sDtSecCode));
        }
    }
}
