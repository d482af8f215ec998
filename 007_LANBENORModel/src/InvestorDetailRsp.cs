/*
 * Response carrying an investor's details: held securities, a current DNA struct, a list of
 * per-season DNA entries and the investor's name. WriteTo encodes them under tags 0 to 3. ReadFrom
 * decodes the two nested structs with the generic Read, and the list and the string from their
 * current values. Display prints all four in tag order.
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
    /// 基金服务投资者详情
    /// </summary>
    public sealed class InvestorDetailRsp : ProtocolStruct
    {
        public InvestorDetailRsp() 
        {
        }

        /// <summary>
        /// Nested InvestedSecurites, which itself holds only its list of season holdings under its
        /// own tag 0.
        /// </summary>
        private InvestedSecurites _stInvestedSecurites;

        /// <summary>
        /// 持仓证券
        /// </summary>
        public InvestedSecurites stInvestedSecurites
        {
            get { return _stInvestedSecurites; }
            set { _stInvestedSecurites = value; }
        }

        private InvestDNA _stInvestDNA;

        /// <summary>
        /// 基因
        /// </summary>
        public InvestDNA stInvestDNA
        {
            get { return _stInvestDNA; }
            set { _stInvestDNA = value; }
        }

        /// <summary>
        /// Starts null, like the other reference fields here except the name, which starts as
        /// string.Empty.
        /// </summary>
        private List<SeasonInvestDNA> _vSeasonInvestDNAs;

        /// <summary>
        /// 历史季度基因
        /// </summary>
        public List<SeasonInvestDNA> vSeasonInvestDNAs
        {
            get { return _vSeasonInvestDNAs; }
            set { _vSeasonInvestDNAs = value; }
        }

        private string _sName = string.Empty;

        /// <summary>
        /// 投资者名称
        /// </summary>
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stInvestedSecurites, 0);

            _os.Write(this.stInvestDNA, 1);

            _os.Write(this.vSeasonInvestDNAs, 2);

            _os.Write(this.sName, 3);
        }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // The two struct fields use Read<T>, which takes no current value. The list and the
            // string pass their current values, and each result replaces its property. Tags must
            // match WriteTo one for one.
            this.stInvestedSecurites = _is.Read<InvestedSecurites>(0, false);
            this.stInvestDNA = _is.Read<InvestDNA>(1, false);
            this.vSeasonInvestDNAs = _is.Read(this.vSeasonInvestDNAs, 2, false);
            this.sName = _is.Read(this.sName, 3, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stInvestedSecurites,"stInvestedSecurites");
            _ds.Display(this.stInvestDNA,"stInvestDNA");
            _ds.Display(this.vSeasonInvestDNAs,"vSeasonInvestDNAs");
            _ds.Display(this.sName,"sName");
        }
    };
}
