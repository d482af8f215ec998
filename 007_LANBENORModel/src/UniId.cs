/*
 * Pairs an int, eType, with a string, sKey, as one wire struct: eType goes under tag 0 and sKey
 * under tag 1, ReadFrom reads them back under the same tags in the same order, and Display prints
 * both by label. sKey starts as an empty string, so it is null only if a caller sets it that way.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class UniId : ProtocolStruct
    {
        private int _eType;
        private string _sKey = "";
        public UniId()
        {
        }

        public int eType
        {
            get
            {
                return this._eType;
            }
            set
            {
                this._eType = value;
            }
        }
        public string sKey
        {
            get
            {
                return this._sKey;
            }
            set
            {
                this._sKey = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._eType, 0);
            os.Write(this._sKey, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._eType = _is.Read(this._eType, 0, false);
            this._sKey = _is.Read(this._sKey, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._eType, "eType");
            _ds.Display(this._sKey, "sKey");
        }
    }
}
