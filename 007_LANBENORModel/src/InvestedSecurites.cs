/*
 * Wraps a single list of SeasonInvestedSecurities, which is encoded and decoded under tag 0 and
 * printed by Display. InvestorDetailRsp carries this struct as its tag-0 field.
 */
#region Using directives

using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

using LANBENOR.Model;

#endregion

namespace LANBENOR.Model
{
    /// <summary>
    /// 投资的证券
    /// </summary>
    public sealed class InvestedSecurites : ProtocolStruct
    {
        public InvestedSecurites() 
        {
        }

        /// <summary>
        /// The list starts null. It is filled only by assignment or by ReadFrom, which replaces it
        /// with whatever Read returns for tag 0.
        /// </summary>
        private List<SeasonInvestedSecurities> _vSeasonInvestedSecurities;

        /// <summary>
        /// 0-3 op持仓
        /// </summary>
        public List<SeasonInvestedSecurities> vSeasonInvestedSecurities
        {
            get { return _vSeasonInvestedSecurities; }
            set { _vSeasonInvestedSecurities = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Only one tag is used here, so any added field needs a new tag in this method and the
            // matching tag in ReadFrom.
            _os.Write(this.vSeasonInvestedSecurities, 0);

        }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vSeasonInvestedSecurities = _is.Read(this.vSeasonInvestedSecurities, 0, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vSeasonInvestedSecurities,"vSeasonInvestedSecurities");
        }
    };
}
