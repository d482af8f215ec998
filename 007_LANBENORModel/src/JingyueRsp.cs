/*
 * Reply for 经阅 news: a list of JingyueSummary items, a link for more and a site type, carried as
 * tagged fields 0 to 2. The three protocol methods touch the fields in one order with the same
 * tags, so reading only recovers what writing stored when the numbers agree.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;

    /// <summary>
    /// 经阅资讯回包
    /// </summary>
    public sealed class JingyueRsp : ProtocolStruct
    {
        public JingyueRsp()
        {
        }

        /// <summary>
        /// The list has no initializer, so it stays null until it is assigned or read, unlike the
        /// string field below that starts empty.
        /// </summary>
        private List<JingyueSummary> _vSummary;

        public List<JingyueSummary> vSummary
        {
            get
            {
                return _vSummary;
            }
            set
            {
                _vSummary = value;
            }
        }

        private string _sMoreUrl = string.Empty;

        public string sMoreUrl
        {
            get
            {
                return _sMoreUrl;
            }
            set
            {
                _sMoreUrl = value;
            }
        }

        /// <summary>
        /// Carried as a plain int, so this class makes no range check on what it decodes.
        /// </summary>
        private int _eSiteType;/// eSiteType@unknow: 1-全部资讯 2-个股资讯

        public int eSiteType
        {
            get
            {
                return _eSiteType;
            }
            set
            {
                _eSiteType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _p_os = new ProtocolEncodeStream(es);
            _p_os.Write(vSummary, 0);
            _p_os.Write(sMoreUrl, 1);
            _p_os.Write(eSiteType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reading the list depends on tag 0 matching the Write call in WriteTo.
            vSummary = _is.Read(vSummary, 0, false);
            sMoreUrl = _is.Read(sMoreUrl, 1, false);
            eSiteType = _is.Read(eSiteType, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<JingyueSummary>(vSummary, "vSummary");
            _ds.Display(sMoreUrl, "sMoreUrl");
            _ds.Display(eSiteType, "eSiteType");
        }
    }
}
