/*
 * Carries a web search result: a list of WebSearchResult hits, the engine category, a link for
 * more results, the query text and an optional tag string. The list goes first under tag 0, then
 * the other values under tags 1 to 4, and ReadFrom and Display follow the same order. Compared
 * with WebSearchReq, the query moves from tag 0 to tag 3, while the engine category stays at tag
 * 1. Tag numbers therefore cannot be carried over between the two types.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WebSearchRsp : ProtocolStruct
    {
        /// <summary>
        /// 搜索结果集合
        /// </summary>
        private List<WebSearchResult> _vResult;
        /// <summary>
        /// 搜索分类
        /// </summary>
        private int _iSearchEngineType = 0;
        /// <summary>
        /// 更多链接
        /// </summary>
        private string _sMoreUrl = string.Empty;
        /// <summary>
        /// 关键字
        /// </summary>
        private string _sQueryParam = string.Empty;
        /// <summary>
        /// 外投或者每个功能特异化的Tag（推断型）【可根据iSearchEngineType推断出来】（可选）
        /// </summary>
        private string _sTag = string.Empty;

        /// <summary>
        /// 搜索结果集合
        /// </summary>
        public List<WebSearchResult> vResult
        {
            get { return _vResult; }
            set { _vResult = value; }
        }

        /// <summary>
        /// 搜索分类
        /// </summary>
        public int iSearchEngineType
        {
            get { return _iSearchEngineType; }
            set { _iSearchEngineType = value; }
        }

        /// <summary>
        /// 更多链接
        /// </summary>
        public string sMoreUrl
        {
            get { return _sMoreUrl; }
            set { _sMoreUrl = value; }
        }

        /// <summary>
        /// 关键字
        /// </summary>
        public string sQueryParam
        {
            get { return _sQueryParam; }
            set { _sQueryParam = value; }
        }

        /// <summary>
        /// 外投或者每个功能特异化的Tag（推断型）【可根据iSearchEngineType推断出来】（可选）
        /// </summary>
        public string sTag
        {
            get { return _sTag; }
            set { _sTag = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // vResult starts null because its field has no initializer, and it is passed to Write
            // as it stands. The other values start as empty strings or 0.
            _os.Write<WebSearchResult>(vResult, 0);
            _os.Write(iSearchEngineType, 1);
            _os.Write(sMoreUrl, 2);
            _os.Write(sQueryParam, 3);
            _os.Write(sTag, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list read passes the current list with tag 0 and assigns the returned list back
            // to vResult.
            vResult = _is.Read<WebSearchResult>(vResult, 0, false);
            iSearchEngineType = _is.Read(iSearchEngineType, 1, false);
            sMoreUrl = _is.Read(sMoreUrl, 2, false);
            sQueryParam = _is.Read(sQueryParam, 3, false);
            sTag = _is.Read(sTag, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<WebSearchResult>(vResult, l.ej(1628102395));
            // iSearchEngineType and sQueryParam use the same l.ej arguments for their labels here
            // as in WebSearchReq.
            _ds.Display(iSearchEngineType, l.ej(1628176240));
            _ds.Display(sMoreUrl, l.ej(1628067531));
            _ds.Display(sQueryParam, l.ej(1628175490));
            _ds.Display(sTag, l.ej(1628072539));
        }
    }
}
