/*
 * Carries a query string and an integer engine category, written and read under tags 0 and 1 and
 * shown by Display in the same order. WebSearchRsp has matching fields, though the query sits at
 * tag 3 there.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WebSearchReq : ProtocolStruct
    {
        /// <summary>
        /// 搜索关键字
        /// </summary>
        private string _sQueryParam = string.Empty;
        /// <summary>
        /// 搜索引擎分类
        /// </summary>
        private int _iSearchEngineType = 0;

        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string sQueryParam
        {
            get { return _sQueryParam; }
            set { _sQueryParam = value; }
        }

        /// <summary>
        /// 搜索引擎分类
        /// </summary>
        public int iSearchEngineType
        {
            get { return _iSearchEngineType; }
            set { _iSearchEngineType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The query is tag 0 and the engine category is tag 1; ReadFrom keeps the same
            // pairing, and changing either number breaks it for data encoded before.
            _os.Write(sQueryParam, 0);
            _os.Write(iSearchEngineType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads start from the current values, which are an empty string and 0 on a fresh
            // object.
            sQueryParam = _is.Read(sQueryParam, 0, false);
            iSearchEngineType = _is.Read(iSearchEngineType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sQueryParam, l.ej(1628175490));
            _ds.Display(iSearchEngineType, l.ej(1628176240));
        }
    }
}
