/*
 * Describes one news item linked to a tag: an id, a publish time held as a long, and a title.
 * These are written under tags 0 to 2 and read back under the same tags. Display prints each field
 * by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TagNewsItem : ProtocolStruct
    {
        public TagNewsItem()
        {
        }
        public string sNewsId
        {
            get
            {
                return this._sNewsId;
            }
            set
            {
                this._sNewsId = value;
            }
        }
        public long lPublishTime
        {
            get
            {
                return this._lPublishTime;
            }
            set
            {
                this._lPublishTime = value;
            }
        }
        public string sTitle
        {
            get
            {
                return this._sTitle;
            }
            set
            {
                this._sTitle = value;
            }
        }
        /// <summary>
        /// The field order and tag numbers here must match ReadFrom. A reader expecting a different
        /// tag for lPublishTime would not find the value at tag 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sNewsId, 0);
            _os.Write(this.lPublishTime, 1);
            _os.Write(this.sTitle, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sNewsId = _is.Read(this.sNewsId, 0, false);
            this.lPublishTime = _is.Read(this.lPublishTime, 1, false);
            this.sTitle = _is.Read(this.sTitle, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sNewsId, "sNewsId");
            _ds.Display(this.lPublishTime, "lPublishTime");
            _ds.Display(this.sTitle, "sTitle");
        }
        /// <summary>
        /// Both strings start as string.Empty, so a new item sends empty text rather than null when
        /// nothing is set. The time starts at 0.
        /// </summary>
        private string _sNewsId = string.Empty;
        private long _lPublishTime;
        private string _sTitle = string.Empty;
    }
}
