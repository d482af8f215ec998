/*
 * Request for a fund-service investor's details: user info, the investor's name, the investor's
 * organisation code and a data version. WriteTo encodes the four fields under tags 0 to 3, and
 * ReadFrom reads them back from the same tags. Display prints them in order. The nested UserInfo
 * is handed to the encoder and decoder as a whole struct.
 */
#region Using directives

using System.Text;
using LANBENOR.Core.Protocol;

using LANBENOR.Model;

#endregion

namespace LANBENOR.Model
{
    /// <summary>
    /// 基金服务投资者详情
    /// </summary>
    public sealed class InvestorDetailReq : ProtocolStruct
    {
        public InvestorDetailReq() 
        {
        }

        /// <summary>
        /// Nested struct with no initialiser, so it is null until set. ReadFrom rebuilds it with
        /// Read&lt;UserInfo&gt; instead of from the current value.
        /// </summary>
        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        private string _sInvestorName = string.Empty;

        /// <summary>
        /// 投资者名
        /// </summary>
        public string sInvestorName
        {
            get { return _sInvestorName; }
            set { _sInvestorName = value; }
        }

        private string _sInvestorOrgUnicode = string.Empty;

        /// <summary>
        /// 投资者组织结构唯一编码
        /// </summary>
        public string sInvestorOrgUnicode
        {
            get { return _sInvestorOrgUnicode; }
            set { _sInvestorOrgUnicode = value; }
        }

        /// <summary>
        /// Plain int that is zero by default. It is sent under tag 3 after the name and the
        /// organisation code.
        /// </summary>
        private int _iVersion;

        /// <summary>
        /// 数据版本
        /// </summary>
        public int iVersion
        {
            get { return _iVersion; }
            set { _iVersion = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);

            _os.Write(this.sInvestorName, 1);

            _os.Write(this.sInvestorOrgUnicode, 2);

            _os.Write(this.iVersion, 3);
        }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Fields are read in tag order 0 to 3, the same order in which WriteTo wrote them.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sInvestorName = _is.Read(this.sInvestorName, 1, false);
            this.sInvestorOrgUnicode = _is.Read(this.sInvestorOrgUnicode, 2, false);
            this.iVersion = _is.Read(this.iVersion, 3, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo,"stUserInfo");
            _ds.Display(this.sInvestorName,"sInvestorName");
            _ds.Display(this.sInvestorOrgUnicode,"sInvestorOrgUnicode");
            _ds.Display(this.iVersion,"iVersion");
        }
    };
}
