/*
 * Represents one row of an AI stock-picking result: the security's info plus a list of string cell
 * values, encoded under tags 0 and 1. IAPickStockBatch holds a list of these rows.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{

    /// <summary>
    /// IA选股
    /// </summary>
    public sealed class IAPickStock : ProtocolStruct
    {
        /// <summary>
        /// 证券信息, 用于查证券类型，是否退市等
        /// </summary>
        private SecInfo _stSecInfo;
        /// <summary>
        /// 列数为服务端配置，从普遍用户角度考虑
        /// </summary>
        private List<string> _vValue;

        /// <summary>
        /// 证券信息, 用于查证券类型，是否退市等
        /// </summary>
        public SecInfo stSecInfo
        {
            get { return _stSecInfo; }
            set { _stSecInfo = value; }
        }

        /// <summary>
        /// 列数为服务端配置，从普遍用户角度考虑
        /// </summary>
        public List<string> vValue
        {
            // Values are kept as strings whatever they show, and this class does not fix the
            // length of the list.
            get { return _vValue; }
            set { _vValue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stSecInfo, 0);
            _os.Write(vValue, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The struct field uses the tag-only generic read, while the string list also passes
            // its current list.
            stSecInfo = _is.Read<SecInfo>(0, false);
            vValue = _is.Read<string>(this.vValue, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stSecInfo, "stSecInfo");
            _ds.Display(vValue, "vValue");

        }
    }
}
