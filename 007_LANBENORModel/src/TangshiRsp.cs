/*
 * Carries a response made of a title, an author, a dynasty, a list of content strings and a single
 * content string, as a protocol struct. WriteTo, ReadFrom and Display handle the five fields in
 * the same order under tags 0 to 4. The list goes through the generic string-list overloads.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TangshiRsp : ProtocolStruct
    {
        public TangshiRsp()
        {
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
        public string sAuthor
        {
            get
            {
                return this._sAuthor;
            }
            set
            {
                this._sAuthor = value;
            }
        }
        public string sDynasty
        {
            get
            {
                return this._sDynasty;
            }
            set
            {
                this._sDynasty = value;
            }
        }
        /// <summary>
        /// The content is held in two forms, this list at tag 3 and sContent at tag 4. Both are
        /// sent independently, and nothing in the class keeps them in step.
        /// </summary>
        public List<string> vtContent
        {
            get
            {
                return this._vtContent;
            }
            set
            {
                this._vtContent = value;
            }
        }
        public string sContent
        {
            get
            {
                return this._sContent;
            }
            set
            {
                this._sContent = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTitle, 0);
            _os.Write(this.sAuthor, 1);
            _os.Write(this.sDynasty, 2);
            // The list is written as one item under tag 3. Because the tags must stay in this
            // order, adding a field means using tag 5 or higher.
            _os.Write<string>(this.vtContent, 3);
            _os.Write(this.sContent, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTitle = _is.Read(this.sTitle, 0, false);
            this.sAuthor = _is.Read(this.sAuthor, 1, false);
            this.sDynasty = _is.Read(this.sDynasty, 2, false);
            this.vtContent = _is.Read<string>(this.vtContent, 3, false);
            this.sContent = _is.Read(this.sContent, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTitle, "sTitle");
            _ds.Display(this.sAuthor, "sAuthor");
            _ds.Display(this.sDynasty, "sDynasty");
            _ds.Display<string>(this.vtContent, "vtContent");
            _ds.Display(this.sContent, "sContent");
        }
        /// <summary>
        /// Every string starts as string.Empty, while the content list starts as null.
        /// </summary>
        private string _sTitle = string.Empty;
        private string _sAuthor = string.Empty;
        private string _sDynasty = string.Empty;
        private List<string> _vtContent;
        private string _sContent = string.Empty;
    }
}
