/*
 * Holds a news item as four strings (creation date, title, summary and URL) and encodes them under
 * tags 0 to 3. LHBGoldNewsRsp nests one of these at its tag 2. All four fields start as empty
 * strings, and ReadFrom replaces each with the value Read returns for its tag.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBGoldNews : ProtocolStruct
    {
        /// <summary>
        /// The creation date is kept as a string, and this class does not parse or validate its
        /// format.
        /// </summary>
        private string createDate = String.Empty;
        private string title = String.Empty;
        private string summary = String.Empty;
        private string url = String.Empty;
        public string sCreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

        public string sTitle
        {
            get { return title; }
            set { title = value; }
        }

        public string sSummary
        {
            get { return summary; }
            set { summary = value; }
        }

        public string sUrl
        {
            get { return url; }
            set { url = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sCreateDate, 0);
            _os.Write(this.sTitle, 1);
            _os.Write(this.sSummary, 2);
            // The URL is written last under tag 3 and must keep that tag in ReadFrom.
            _os.Write(this.sUrl, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sCreateDate = _is.Read(this.sCreateDate, 0, false);
            this.sTitle = _is.Read(this.sTitle, 1, false);
            this.sSummary = _is.Read(this.sSummary, 2, false);
            this.sUrl = _is.Read(this.sUrl, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sCreateDate, "sCreateDate");
            _ds.Display(this.sTitle, "sTitle");
            _ds.Display(this.sSummary, "sSummary");
            _ds.Display(this.sUrl, "sUrl");
        }
    }
}
