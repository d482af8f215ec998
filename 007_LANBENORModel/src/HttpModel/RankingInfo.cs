/*
 * Pairs a security code and name with a value, all kept as strings with no parsing, so any numeric
 * use of value needs conversion by the caller.
 */
namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// 获取排名 实体
    /// </summary>
    public class RankingInfo
    {
        private string _securitycode;
        private string _securityname;
        private string _value;
        public RankingInfo() { }
        public string securitycode { get { return _securitycode; } set { _securitycode = value; } }
        public string securityname { get { return _securityname; } set { _securityname = value; } }
        public string value { get { return _value; } set { _value = value; } }
    }
}
