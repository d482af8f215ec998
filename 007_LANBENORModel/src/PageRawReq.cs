/*
 * Carries one url string, written and read under tag 0 and printed by name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{

	public sealed partial class PageRawReq : ProtocolStruct
    {
        /// <summary>
        /// Starts empty, not null, so WriteTo never gets null before url is set.
        /// </summary>
        private string _url = "";

        /// <summary>
        /// 页面
        /// </summary>
        public string url { get { return _url; } set { _url = value; } }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(url, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            url = _is.Read(url, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(url, "url");
        }
	}
}
