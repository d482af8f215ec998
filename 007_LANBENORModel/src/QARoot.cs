/*
 * A top-level result wrapper holding a sign string, a QAData page, a message, an int code and a
 * success value, with no serialisation methods of its own.
 */
namespace LANBENOR.Model
{
    public class QARoot
    {
        /// <summary>
        /// All strings start as null.
        /// </summary>
        private string _sign;
        /// <summary>
        /// Null until assigned; code and success can be checked without touching data.
        /// </summary>
        private QAData _data;
        private string _msg;
        /// <summary>
        /// Starts at 0 in a new instance.
        /// </summary>
        private int _code;
        /// <summary>
        /// Kept as a string rather than a bool, so it is read as text.
        /// </summary>
        private string _success;

        /// <summary>
        /// 签名
        /// </summary>
        public string sign
        {
            get
            {
                return _sign;
            }
            set
            {
                _sign = value;
            }
        }
        public QAData data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        /// <summary>
        /// 消息
        /// </summary>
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
        /// <summary>
        /// 返回状态
        /// </summary>
        public int code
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
        /// <summary>
        /// 成功/失败
        /// </summary>
        public string success
        {
            get
            {
                return _success;
            }
            set
            {
                _success = value;
            }
        }
    }
}
