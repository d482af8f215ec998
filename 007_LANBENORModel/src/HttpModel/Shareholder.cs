/*
 * Holds one shareholder entry with every value, including counts and ratios, kept as strings.
 */
namespace LANBENOR.Model.HttpModel
{
    public class Shareholder
    {
        private string _sharehdname;
        private string _paramchname;
        /// <summary>
        /// sharehdnum, sharehdratio and ringchange are text, so a value like "3.25" must be parsed
        /// before comparison. Plain string ordering would put "10" before "9".
        /// </summary>
        private string _sharehdnum;
        private string _sharehdratio;
        private string _ringchange;
        private string _sharetype;
        public Shareholder() { }
        public string sharehdname { get { return _sharehdname; } set { _sharehdname = value; } }
        public string paramchname { get { return _paramchname; } set { _paramchname = value; } }
        public string sharehdnum { get { return _sharehdnum; } set { _sharehdnum = value; } }
        public string sharehdratio { get { return _sharehdratio; } set { _sharehdratio = value; } }
        public string ringchange { get { return _ringchange; } set { _ringchange = value; } }
        public string sharetype { get { return _sharetype; } set { _sharetype = value; } }
    }
}
