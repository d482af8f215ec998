/*
 * Describes one peer company as three code-and-name string pairs, for the company itself, an
 * idle-money entry and a tag, and moves them to and from tags 0 to 5. WriteTo, ReadFrom and
 * Display list the fields in the same order, with each code one tag before its name, so tags 0 and
 * 1, 2 and 3, and 4 and 5 form the pairs.
 */
using System.Text;
using System.Xml.Serialization;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///同行公司展示列表
    public sealed class CompanyExtInfo : ProtocolStruct
    {
        public CompanyExtInfo()
        {
        }
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set { m_sCompanyCode = value; }
        }
        public string sCompanyName
        {
            get { return m_sCompanyName; }
            set { m_sCompanyName = value; }
        }
        public string sIdleMoneyCode
        {
            get { return m_sIdleMoneyCode; }
            set { m_sIdleMoneyCode = value; }
        }
        public string sIdleMoneyName
        {
            get { return m_sIdleMoneyName; }
            set { m_sIdleMoneyName = value; }
        }
        public string sTagCode
        {
            get { return m_sTagCode; }
            set { m_sTagCode = value; }
        }
        public string sTagName
        {
            get { return m_sTagName; }
            set { m_sTagName = value; }
        }
        #region Serialization

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sCompanyCode, 0);
            _os.Write(sCompanyName, 1);
            _os.Write(sIdleMoneyCode, 2);
            _os.Write(sIdleMoneyName, 3);
            _os.Write(sTagCode, 4);
            _os.Write(sTagName, 5);
        }

        /// <summary>
        /// Each string is read with its current value passed in and false as the last argument, and
        /// the result replaces the field, so on a fresh instance Read receives the empty strings
        /// set below.
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sCompanyCode = _is.Read(sCompanyCode, 0, false);
            this.sCompanyName = _is.Read(sCompanyName, 1, false);
            this.sIdleMoneyCode = _is.Read(sIdleMoneyCode, 2, false);
            this.sIdleMoneyName = _is.Read(sIdleMoneyName, 3, false);
            this.sTagCode = _is.Read(sTagCode, 4, false);
            this.sTagName = _is.Read(sTagName, 5, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sCompanyCode, "sCompanyCode");
            _ds.Display(sCompanyName, "sCompanyName");
            _ds.Display(sIdleMoneyCode, "sIdleMoneyCode");
            _ds.Display(sIdleMoneyName, "sIdleMoneyName");
            _ds.Display(sTagCode, "sTagCode");
            _ds.Display(sTagName, "sTagName");
        }
        #endregion
        /// <summary>
        /// All six strings start empty rather than null, so WriteTo and Display see empty text for
        /// any field that was never set.
        /// </summary>
        private string m_sCompanyCode = string.Empty;
        private string m_sCompanyName = string.Empty;
        private string m_sIdleMoneyCode = string.Empty;
        private string m_sIdleMoneyName = string.Empty;
        private string m_sTagCode = string.Empty;
        private string m_sTagName = string.Empty;
    };
};
