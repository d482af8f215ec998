/*
 * One 经阅 news summary made of a long id, eight strings and two int picture sizes, serialized as
 * tagged fields 0 to 10 in declaration order. WriteTo, ReadFrom and Display list the eleven fields
 * identically, so a new field should take tag 11 in all three. Every string starts as
 * string.Empty, so a summary whose strings were never set writes and displays empty text rather
 * than null.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;

    /// <summary>
    /// 经阅资讯摘要
    /// </summary>
    public sealed class JingyueSummary : ProtocolStruct
    {
        public JingyueSummary()
        {
        }

        /// <summary>
        /// The only 64-bit field; it goes out first, under tag 0, ahead of all the strings.
        /// </summary>
        private long _iId;

        public long iId
        {
            get
            {
                return _iId;
            }
            set
            {
                _iId = value;
            }
        }

        private string _sCid = string.Empty;

        public string sCid
        {
            get
            {
                return _sCid;
            }
            set
            {
                _sCid = value;
            }
        }

        private string _sTitle = string.Empty;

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

        private string _sDescription = string.Empty;

        public string sDescription
        {
            get
            {
                return _sDescription;
            }
            set
            {
                _sDescription = value;
            }
        }

        /// <summary>
        /// Publish time is held as text; this class does no parsing or format check on it.
        /// </summary>
        private string _sPublicTime = string.Empty;

        public string sPublicTime
        {
            get
            {
                return _sPublicTime;
            }
            set
            {
                _sPublicTime = value;
            }
        }

        private string _sFrom = string.Empty;

        public string sFrom
        {
            get
            {
                return _sFrom;
            }
            set
            {
                _sFrom = value;
            }
        }

        private string _sImageUrl = string.Empty;

        public string sImageUrl
        {
            get
            {
                return _sImageUrl;
            }
            set
            {
                _sImageUrl = value;
            }
        }

        private string _sQbUrl = string.Empty;

        public string sQbUrl
        {
            get
            {
                return _sQbUrl;
            }
            set
            {
                _sQbUrl = value;
            }
        }

        private string _sOriginUrl = string.Empty;

        public string sOriginUrl
        {
            get
            {
                return _sOriginUrl;
            }
            set
            {
                _sOriginUrl = value;
            }
        }

        /// <summary>
        /// Width and height travel as separate ints under tags 9 and 10; this class attaches no
        /// unit to them.
        /// </summary>
        private int _iPicWidth;

        public int iPicWidth
        {
            get
            {
                return _iPicWidth;
            }
            set
            {
                _iPicWidth = value;
            }
        }

        private int _iPicHeight;

        public int iPicHeight
        {
            get
            {
                return _iPicHeight;
            }
            set
            {
                _iPicHeight = value;
            }
        }

        /// <summary>
        /// Tags run 0 through 10 and must match ReadFrom tag for tag, since each value is found
        /// again by its number.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _p_os = new ProtocolEncodeStream(es);
            _p_os.Write(iId, 0);
            _p_os.Write(sCid, 1);
            _p_os.Write(sTitle, 2);
            _p_os.Write(sDescription, 3);
            _p_os.Write(sPublicTime, 4);
            _p_os.Write(sFrom, 5);
            _p_os.Write(sImageUrl, 6);
            _p_os.Write(sQbUrl, 7);
            _p_os.Write(sOriginUrl, 8);
            _p_os.Write(iPicWidth, 9);
            _p_os.Write(iPicHeight, 10);
        }

        /// <summary>
        /// Each Read receives the field's current value along with its tag; on a fresh instance
        /// that is the initial empty string or zero.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iId = _is.Read(iId, 0, false);
            sCid = _is.Read(sCid, 1, false);
            sTitle = _is.Read(sTitle, 2, false);
            sDescription = _is.Read(sDescription, 3, false);
            sPublicTime = _is.Read(sPublicTime, 4, false);
            sFrom = _is.Read(sFrom, 5, false);
            sImageUrl = _is.Read(sImageUrl, 6, false);
            sQbUrl = _is.Read(sQbUrl, 7, false);
            sOriginUrl = _is.Read(sOriginUrl, 8, false);
            iPicWidth = _is.Read(iPicWidth, 9, false);
            iPicHeight = _is.Read(iPicHeight, 10, false);
        }

        /// <summary>
        /// Prints every field by name in wire order, at the nesting level given by the caller.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iId, "iId");
            _ds.Display(sCid, "sCid");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sDescription, "sDescription");
            _ds.Display(sPublicTime, "sPublicTime");
            _ds.Display(sFrom, "sFrom");
            _ds.Display(sImageUrl, "sImageUrl");
            _ds.Display(sQbUrl, "sQbUrl");
            _ds.Display(sOriginUrl, "sOriginUrl");
            _ds.Display(iPicWidth, "iPicWidth");
            _ds.Display(iPicHeight, "iPicHeight");
        }
    }
}
