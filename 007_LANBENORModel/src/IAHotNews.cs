/*
 * Wraps a list of HotNews items as a one-field protocol struct. The list is written, read and
 * displayed under tag 0, so it travels as a single encoded value.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{

    /// <summary>
    /// 热点新闻结构体
    /// </summary>
    public sealed class IAHotNews : ProtocolStruct
    {
        /// <summary>
        /// 热点新闻组
        /// </summary>
        private List<HotNews> _vtHotNews;

        /// <summary>
        /// 热点新闻组
        /// </summary>
        public List<HotNews> vtHotNews
        {
            // No list is created by default, so this is null on a new instance until assigned or
            // read.
            get { return _vtHotNews; }
            set { _vtHotNews = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtHotNews, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtHotNews = _is.Read<HotNews>(this.vtHotNews, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtHotNews, "vtHotNews");

        }
    }

}
