/*
 * Holds an int-keyed dictionary of string parameters under tag 0 and a list of RecommendStat
 * entries under tag 1. The two are encoded, decoded and displayed in that order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecommendResult : ProtocolStruct
    {
        public RecommendResult(){
        }
        /// <summary>
        /// Dictionary from int keys to string values, so each key carries at most one parameter
        /// string; it starts null.
        /// </summary>
        System.Collections.Generic.Dictionary<int, string> _mpParam;
        public System.Collections.Generic.Dictionary<int, string> mpParam
        {
            get
            {
                return _mpParam;
            }
            set
            {
                _mpParam = value;
            }
        }
        System.Collections.Generic.List<RecommendStat> _vRecommendStat;
        public System.Collections.Generic.List<RecommendStat> vRecommendStat
        {
            get
            {
                return _vRecommendStat;
            }
            set
            {
                _vRecommendStat = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<int, string>(this.mpParam, 0);
            _os.Write<RecommendStat>(this.vRecommendStat, 1);
        }
        /// <summary>
        /// Each Read receives the current collection and its tag, and the returned collection
        /// replaces the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mpParam = _is.Read<int, string>(mpParam, 0, false);
            vRecommendStat = _is.Read<RecommendStat>(vRecommendStat, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int, string>(mpParam, "mpParam");
            _ds.Display<RecommendStat>(vRecommendStat, "vRecommendStat");
        }
    }
}
