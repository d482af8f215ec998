/*
 * Holds a tag description made of a type number and a name, as a protocol struct. WriteTo writes
 * the two fields under tags 0 and 1 into a stream wrapped around the one given, and ReadFrom reads
 * them back under the same tags. Display prints both values by name. Changing a tag number on only
 * one side breaks the round trip with the other end.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TagDesc : ProtocolStruct
    {
        public TagDesc()
        {
        }
        public int iTagType
        {
            get
            {
                return this._iTagType;
            }
            set
            {
                this._iTagType = value;
            }
        }
        public string sTagName
        {
            get
            {
                return this._sTagName;
            }
            set
            {
                this._sTagName = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iTagType, 0);
            _os.Write(this.sTagName, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iTagType = _is.Read(this.iTagType, 0, false);
            this.sTagName = _is.Read(this.sTagName, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iTagType, "iTagType");
            _ds.Display(this.sTagName, "sTagName");
        }
        private int _iTagType;
        /// <summary>
        /// The name starts as string.Empty and the type as 0, so a fresh TagDesc never holds a null
        /// name.
        /// </summary>
        private string _sTagName = string.Empty;
    }
}
