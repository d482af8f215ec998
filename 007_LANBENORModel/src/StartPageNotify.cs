/*
 * Protocol struct for a start-page notice: a title, a URL, a show time, a height and a width,
 * written and read under tags 0 through 4 in that order and printed with labels by Display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StartPageNotify : ProtocolStruct
    {
        private string _sTitle = string.Empty;
        private string _sUrl = string.Empty;
        /// <summary>
        /// Strings start empty rather than null; the ints start at zero.
        /// </summary>
        private int _iShowTime;

        private int _iHeight;

        private int _iWidth;

        public StartPageNotify()
        {
        }

        public string sTitle
        {
            get
            {
                return _sTitle;
            }
            set
            {
                _sTitle = value;
            }
        }

        public string sUrl
        {
            get
            {
                return _sUrl;
            }
            set
            {
                _sUrl = value;
            }
        }

        public int iShowTime
        {
            get
            {
                return _iShowTime;
            }
            set
            {
                _iShowTime = value;
            }
        }

        public int iHeight
        {
            get
            {
                return _iHeight;
            }
            set
            {
                _iHeight = value;
            }
        }

        public int iWidth
        {
            get
            {
                return _iWidth;
            }
            set
            {
                _iWidth = value;
            }
        }


        /// <summary>
        /// The ProtocolEncodeStream built from es receives all five values, and each tag number
        /// here must match the one in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sTitle, 0);
            _os.Write(sUrl, 1);
            _os.Write(iShowTime, 2);
            _os.Write(iHeight, 3);
            _os.Write(iWidth, 4);
        }

        /// <summary>
        /// Each field's current value goes in with its tag, and the decoded value is stored back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTitle = _is.Read(sTitle, 0, false);
            sUrl = _is.Read(sUrl, 1, false);
            iShowTime = _is.Read(iShowTime, 2, false);
            iHeight = _is.Read(iHeight, 3, false);
            iWidth = _is.Read(iWidth, 4, false);
        }

        /// <summary>
        /// iHeight is printed under the label "iHight" as written, so a search of the dump for
        /// "iHeight" will not find it; the other labels match their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sUrl, "sUrl");
            _ds.Display(iShowTime, "iShowTime");
            _ds.Display(iHeight, "iHight");
            _ds.Display(iWidth, "iWidth");
        }
    }
}
