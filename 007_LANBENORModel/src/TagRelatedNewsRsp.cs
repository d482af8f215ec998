/*
 * Answers a tag-related news request. It returns the tag text, a list of TagNewsItem entries, a
 * list of NewsDesc entries and a status number under tags 0 to 3. Both lists go through the
 * generic list overloads of the encode, decode and display calls. The class does not link the two
 * lists to each other.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TagRelatedNewsRsp : ProtocolStruct
    {
        public TagRelatedNewsRsp()
        {
        }
        public string sTag
        {
            get
            {
                return this._sTag;
            }
            set
            {
                this._sTag = value;
            }
        }
        /// <summary>
        /// This list has no initializer and stays null until it is set or filled by ReadFrom.
        /// </summary>
        public List<TagNewsItem> vNewsItems
        {
            get
            {
                return this._vNewsItems;
            }
            set
            {
                this._vNewsItems = value;
            }
        }
        /// <summary>
        /// This list is kept separately from vNewsItems and also starts as null.
        /// </summary>
        public List<NewsDesc> vNewsDesc
        {
            get
            {
                return this._vNewsDesc;
            }
            set
            {
                this._vNewsDesc = value;
            }
        }
        public int iStatus
        {
            get
            {
                return this._iStatus;
            }
            set
            {
                this._iStatus = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTag, 0);
            // Each list is written as a single tagged item, tag 1 for the TagNewsItem entries and
            // tag 2 for NewsDesc. These must match the tags used in ReadFrom.
            _os.Write<TagNewsItem>(this.vNewsItems, 1);
            _os.Write<NewsDesc>(this.vNewsDesc, 2);
            _os.Write(this.iStatus, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTag = _is.Read(this.sTag, 0, false);
            this.vNewsItems = _is.Read<TagNewsItem>(this.vNewsItems, 1, false);
            this.vNewsDesc = _is.Read<NewsDesc>(this.vNewsDesc, 2, false);
            this.iStatus = _is.Read(this.iStatus, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTag, "sTag");
            _ds.Display<TagNewsItem>(this.vNewsItems, "vNewsItems");
            _ds.Display<NewsDesc>(this.vNewsDesc, "vNewsDesc");
            _ds.Display(this.iStatus, "iStatus");
        }
        /// <summary>
        /// sTag starts as string.Empty and iStatus as 0. Neither list is created here.
        /// </summary>
        private string _sTag = string.Empty;
        private List<TagNewsItem> _vNewsItems;
        private List<NewsDesc> _vNewsDesc;
        private int _iStatus;
    }
}
