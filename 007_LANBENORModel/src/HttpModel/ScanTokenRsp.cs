/*
 * Carries a single token string, which stays null until assigned.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ScanTokenRsp
    {
        private string _token;
        public ScanTokenRsp() { }
        public string token { get { return _token; } set { _token = value; } }
    }
}
