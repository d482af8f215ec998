/*
 * Carries a search request made of the user's info, the typed input text and three integer
 * selectors for match, result and target kind, and encodes or decodes them under tags 0 to 4.
 * WriteTo and ReadFrom must agree on each tag, and Display prints the same five fields by name.
 */
using System.Text;
using System.Xml.Serialization;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///联网搜索（通用接口）
    public sealed class CommonSearchReq : ProtocolStruct
    {
        public CommonSearchReq()
        {
        }
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        public string sUserInputStr
        {
            get { return m_sUserInputStr; }
            set { m_sUserInputStr = value; }
        }
        public int eSearchMatchType
        {
            get { return m_eSearchMatchType; }
            set { m_eSearchMatchType = value; }
        }
        public int eSearchResultType
        {
            get { return m_eSearchResultType; }
            set { m_eSearchResultType = value; }
        }
        public int eSearchTargetType
        {
            get { return m_eSearchTargetType; }
            set { m_eSearchTargetType = value; }
        }
        #region Serialization

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sUserInputStr, 1);
            _os.Write(eSearchMatchType, 2);
            _os.Write(eSearchResultType, 3);
            _os.Write(eSearchTargetType, 4);
        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            // The input text is the only field in this class read with true as the last argument;
            // as with the integers, its current value is passed in alongside the tag and the
            // result replaces it.
            this.sUserInputStr = _is.Read(sUserInputStr, 1, true);
            this.eSearchMatchType = _is.Read(eSearchMatchType, 2, false);
            this.eSearchResultType = _is.Read(eSearchResultType, 3, false);
            this.eSearchTargetType = _is.Read(eSearchTargetType, 4, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sUserInputStr, "sUserInputStr");
            _ds.Display(eSearchMatchType, "eSearchMatchType");
            _ds.Display(eSearchResultType, "eSearchResultType");
            _ds.Display(eSearchTargetType, "eSearchTargetType");
        }
        #endregion
        private UserInfo m_stUserInfo;
        private string m_sUserInputStr = string.Empty;
        /// <summary>
        /// The match selector starts at 2 rather than 0, so a request built with the default
        /// constructor carries 2 unless the caller sets it; the result and target selectors start
        /// at 0.
        /// </summary>
        private int m_eSearchMatchType = 2;
        private int m_eSearchResultType;
        private int m_eSearchTargetType;
    };
};
