/*
 * Describes a security briefly by code, name and a float fUpPct, serialized under tags 0, 1 and 2
 * by WriteTo and ReadFrom and printed in that order by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecSimpleDesc : ProtocolStruct
    {
        /// <summary>
        /// Declared first but carried under tag 2, after the code and name.
        /// </summary>
        float _fUpPct;

        /// <summary>
        /// Code and name start as empty strings, so a new instance holds no null for them until a
        /// setter or ReadFrom assigns one.
        /// </summary>
        string _sDtSecCode = string.Empty;

        string _sSecName = string.Empty;

        public SecSimpleDesc()
        {
        }

        public string sDtSecCode { get => _sDtSecCode; set => _sDtSecCode = value; }

        public string sSecName { get => _sSecName; set => _sSecName = value; }
        
        public float fUpPct { get => _fUpPct; set => _fUpPct = value; }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(fUpPct, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fUpPct = _is.Read(fUpPct, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, nameof(sDtSecCode));
            _ds.Display(sSecName, nameof(sSecName));
            _ds.Display(fUpPct, nameof(fUpPct));
        }
    }
}
