/*
 * Describes one search hit as five strings: title, site, URL, content and publication date, each
 * starting empty. WebSearchRsp holds a list of these. Each string is written and read under tags 0
 * to 4 in declaration order, and Display prints them in that order.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WebSearchResult : ProtocolStruct
    {
        private string _sTitle = string.Empty;
        private string _sSite = string.Empty;
        private string _sUrl = string.Empty;
        private string _sContent = string.Empty;
        /// <summary>
        /// The publication date is kept as plain text; no parsing or format check happens in this
        /// class.
        /// </summary>
        private string _sPubDate = string.Empty;

        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        public string sSite
        {
            get { return _sSite; }
            set { _sSite = value; }
        }

        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }

        public string sPubDate
        {
            get { return _sPubDate; }
            set { _sPubDate = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tag numbers follow declaration order, 0 for title through 4 for publication date;
            // ReadFrom relies on the same numbering, field by field.
            _os.Write(sTitle, 0);
            _os.Write(sSite, 1);
            _os.Write(sUrl, 2);
            _os.Write(sContent, 3);
            _os.Write(sPubDate, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read starts from the current string and writes the returned value back into the
            // property.
            sTitle = _is.Read(sTitle, 0, false);
            sSite = _is.Read(sSite, 1, false);
            sUrl = _is.Read(sUrl, 2, false);
            sContent = _is.Read(sContent, 3, false);
            sPubDate = _is.Read(sPubDate, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sTitle, l.ej(1628061802));
            _ds.Display(sSite, l.ej(1628176216));
            _ds.Display(sUrl, l.ej(1628061789));
            _ds.Display(sContent, l.ej(1628067473));
            _ds.Display(sPubDate, l.ej(1628176204));
        }
    }
}
