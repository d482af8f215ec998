/*
 * Carries a time string, an integer type and a unionCode string; time is not parsed here, and type
 * reads 0 when unset.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ScanTokenReq
    {
        private string _time;
        private int _type;
        private string _unionCode;
        public ScanTokenReq() { }
        public string time { get { return _time; } set { _time = value; } }
        public int type { get { return _type; } set { _type = value; } }
        public string unionCode { get { return _unionCode; } set { _unionCode = value; } }
    }
}
