/*
 * A plain pair of code and msg strings, both null until assigned, with no stream encoding and no
 * Display method.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 风险测评中的RiskSign中的RiskAssessment
    /// </summary>
    public class RiskAssessment
    {
        private string _code;
        public string code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }
        private string _msg;
        public string msg
        {
            get
            {
                return _msg;
            }
            set
            {
                _msg = value;
            }
        }
    }
}
