/*
 * Asks for a company's industrial chain by sending the user's info under tag 0 and a security code
 * string under tag 1; ReadFrom and Display handle the same two fields in the same order.
 */
using System.Text;
using System.Xml.Serialization;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///公司产业链请求
    public sealed class CompanyIndustrialChainReq : ProtocolStruct
    {
        public CompanyIndustrialChainReq()
        {
        }
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }
        #region Serialization

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sDtSecCode, 1);
        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sDtSecCode = _is.Read(sDtSecCode, 1, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sDtSecCode, "sDtSecCode");
        }
        #endregion
        private UserInfo m_stUserInfo;
        /// <summary>
        /// The code starts empty, so a request sent without setting it carries an empty string
        /// rather than null.
        /// </summary>
        private string m_sDtSecCode = string.Empty;
    };
};
