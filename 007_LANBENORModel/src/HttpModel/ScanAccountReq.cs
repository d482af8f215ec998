/*
 * Carries a token string and an integer type; type reads 0 when not set.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ScanAccountReq
    {
        private string _token;
        private int _type;
        public ScanAccountReq() { }
        public string token { get { return _token; } set { _token = value; } }
        public int type { get { return _type; } set { _type = value; } }
    }
}
