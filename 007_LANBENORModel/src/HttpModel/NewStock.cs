/*
 * Holds a response envelope with sign, msg, code and a Data payload, storing each value as given.
 */
namespace LANBENOR.Model.HttpModel
{
    public class NewStock
    {
        private string _sign;
        private Data _data;
        private string _msg;
        private int _code;
        private string _success;
        public NewStock()
        {
        }
        public string sign { get => _sign; set => _sign = value; }
        public Data data { get => _data; set => _data = value; }
        public string msg { get => _msg; set => _msg = value; }
        public int code { get => _code; set => _code = value; }
        /// <summary>
        /// success is a string here, so callers compare its text rather than test a bool.
        /// </summary>
        public string success { get => _success; set => _success = value; }

    }
}
