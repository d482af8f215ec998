/*
 * Carries a tag's name, type and attribute number as a protocol struct. These are encoded under
 * tags 0, 1 and 2, decoded under the same tags and printed by Display. The two-argument
 * constructor fills the name and type in one step.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TagInfo : ProtocolStruct
    {
        public TagInfo()
        {
        }
        /// <summary>
        /// The enum is stored as its integer value because the wire field is an int. eAttiType is
        /// not set here and stays 0.
        /// </summary>
        public TagInfo(E_TAG_TYPE_DEF tagType, string tagName)
        {
            _eTagType = (int)tagType;
            _sTagName = tagName;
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
        public int eTagType
        {
            get
            {
                return this._eTagType;
            }
            set
            {
                this._eTagType = value;
            }
        }
        public int eAttiType
        {
            get
            {
                return this._eAttiType;
            }
            set
            {
                this._eAttiType = value;
            }
        }
        /// <summary>
        /// The name comes first here, at tag 0, and the type is at tag 1. This is the reverse of
        /// TagDesc, so the two classes cannot be decoded as each other. ReadFrom must keep these
        /// same numbers.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTagName, 0);
            _os.Write(this.eTagType, 1);
            _os.Write(this.eAttiType, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTagName = _is.Read(this.sTagName, 0, false);
            this.eTagType = _is.Read(this.eTagType, 1, false);
            this.eAttiType = _is.Read(this.eAttiType, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTagName, "sTagName");
            _ds.Display(this.eTagType, "eTagType");
            _ds.Display(this.eAttiType, "eAttiType");
        }
        /// <summary>
        /// The name defaults to string.Empty, and both integer fields default to 0 until they are
        /// set or read.
        /// </summary>
        private string _sTagName = string.Empty;
        private int _eTagType;
        private int _eAttiType;
    }
}
