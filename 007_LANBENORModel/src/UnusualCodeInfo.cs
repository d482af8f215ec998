/*
 * A pair of strings, sSecCode and sSecName, written under tags 0 and 1, read back under the same
 * tags and printed by label. UnusualDetailInfo nests one of these under its tag 7.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class UnusualCodeInfo : ProtocolStruct
    {
        /// <summary>
        /// Both strings start empty rather than null, so a fresh instance holds two empty strings
        /// until it is set or read.
        /// </summary>
        private string _sSecCode = "";
        private string _sSecName = "";
        public UnusualCodeInfo()
        {
        }

        public string sSecCode
        {
            get
            {
                return this._sSecCode;
            }
            set
            {
                this._sSecCode = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this._sSecName;
            }
            set
            {
                this._sSecName = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._sSecCode, 0);
            // sSecName follows sSecCode in tag order; ReadFrom mirrors the same two tags.
            os.Write(this._sSecName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, "sSecCode");
            _ds.Display(this._sSecName, "sSecName");
        }
    }
}
