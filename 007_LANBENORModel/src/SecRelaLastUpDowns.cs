/*
 * Wraps a list of SecUpdowns entries with a description and an integer update time as a protocol
 * struct; WriteTo, ReadFrom and Display all handle them in tag order 0, 1, 2, list first.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecRelaLastUpDowns : ProtocolStruct
    {
        List<SecUpdowns> _vtSecUpdowns;

        /// <summary>
        /// Declared before _sDesc but written and read under tag 2, after sDesc at tag 1.
        /// </summary>
        int _iUpdateTime;

        string _sDesc = string.Empty;

        public SecRelaLastUpDowns()
        {
        }

        public List<SecUpdowns> vtSecUpdowns { get => _vtSecUpdowns; set => _vtSecUpdowns = value; }

        public string sDesc { get => _sDesc; set => _sDesc = value; }

        public int iUpdateTime { get => _iUpdateTime; set => _iUpdateTime = value; }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(vtSecUpdowns, 0);
            _os.Write(sDesc, 1);
            _os.Write(iUpdateTime, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the same three tags WriteTo writes; the list starts null and stays so until
            // set.
            vtSecUpdowns = _is.Read(vtSecUpdowns, 0, false);
            sDesc = _is.Read(sDesc, 1, false);
            iUpdateTime = _is.Read(iUpdateTime, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vtSecUpdowns, nameof(vtSecUpdowns));
            _ds.Display(sDesc, nameof(sDesc));
            _ds.Display(iUpdateTime, nameof(iUpdateTime));
        }
    }
}
