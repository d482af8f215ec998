/*
 * Holds one response envelope: a success flag, a numeric code, message text, a MyServiceDataItem
 * payload and a sign string. Each is a plain get/set pair over a private field, with nothing
 * checked or converted.
 */
namespace LANBENOR.Model.HttpModel
{
    public class MyServiceModelHttp
    {
        private bool _success;
        private int _code;
        private string _msg;
        private MyServiceDataItem _data;
        private string _sign;
        public MyServiceModelHttp()
        {
        }
        public bool success { get => _success; set => _success = value; }
        public int code { get => _code; set => _code = value; }
        public string msg { get => _msg; set => _msg = value; }
        public MyServiceDataItem data { get => _data; set => _data = value; }
        public string sign { get => _sign; set => _sign = value; }

    }
}
