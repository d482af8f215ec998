/*
 * Adds a single string property, data, to RiskAssessment, with no protocol encoding declared here.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public class ValidCardNumber : RiskAssessment
    {
        public ValidCardNumber()
        {
        }
        string _data;
        public string data
        {
            get {return _data;}
            set { _data = value; }
        }
    }
}
