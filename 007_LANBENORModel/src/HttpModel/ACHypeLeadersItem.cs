/*
 * Holds one leader stock's code and name as plain strings, for the leader lists in ACDataItem.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ACHypeLeadersItem
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _securitycode;
        /// <summary>
        /// Both strings start null and are not checked.
        /// </summary>
        public string securitycode
        {
            get { return _securitycode; }
            set { _securitycode = value; }
        }

        /// <summary>
        /// 股票名称
        /// </summary>
        private string _securityname;
        public string securityname
        {
            get { return _securityname; }
            set { _securityname = value; }
        }
    }
}
