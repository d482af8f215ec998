/*
 * Holds one security's theme record: a code, keywords, the numeric mainpoint and two further text
 * fields. Each is a plain field-backed property with no logic.
 */
namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// 核心主题模型
    /// </summary>
    public class CoreThemeModel
    {
        private string _securitycode;
        private string _keywords;
        /// <summary>
        /// Unlike the string fields, this double starts at 0 rather than null, so an unset value
        /// reads the same as a real 0.
        /// </summary>
        private double _mainpoint;
        private string _mainpointcon;
        private string _classification;

        /// <summary>
        /// 证券代码
        /// </summary>
        public string securitycode
        {
            set { _securitycode = value; }
            get { return _securitycode; }
        }
        /// <summary>
        /// 关键字 
        /// </summary>
        public string keywords
        {
            set { _keywords = value; }
            get { return _keywords; }
        }
        public double mainpoint
        {
            set { _mainpoint = value; }
            get { return _mainpoint; }
        }
        public string mainpointcon
        {
            set { _mainpointcon = value; }
            get { return _mainpointcon; }
        }
        public string classification
        {
            set { _classification = value; }
            get { return _classification; }
        }
    }
}
