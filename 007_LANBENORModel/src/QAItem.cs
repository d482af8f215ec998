/*
 * A plain holder for one question-and-answer record: its source, the question and answer texts
 * with their times, an ID, a type and a security code. Every field is a string with no parsing or
 * validation, including the times and the type. There are no serialisation methods, so values go
 * in and out only through the setters and getters.
 */
namespace LANBENOR.Model
{
    public class QAItem
    {
        /// <summary>
        /// No initialiser, so each of these strings is null, not empty, until set.
        /// </summary>
        private string _infosource;
        /// <summary>
        /// The times are kept as raw strings, and no date format is enforced here.
        /// </summary>
        private string _answertime;
        private string _answercon;
        private string _questiontime;
        private string _questioncon;
        private string _questionid;
        /// <summary>
        /// questiontype is a string, not a number, so any comparison against it is a text
        /// comparison.
        /// </summary>
        private string _questiontype;
        /// <summary>
        /// Stored as one string; this class does not split the separated form described below.
        /// </summary>
        private string _securitycode;
        
        /// <summary>
        /// 信息源
        /// </summary>
        public string infosource
        {
            get
            {
                return _infosource;
            }
            set
            {
                _infosource = value;
            }
        }

        /// <summary>
        /// 回答时间
        /// </summary>
        public string answertime
        {
            get
            {
                return _answertime;
            }
            set
            {
                _answertime = value;
            }
        }

        /// <summary>
        /// 回答内容
        /// </summary>
        public string answercon
        {
            get
            {
                return _answercon;
            }
            set
            {
                _answercon = value;
            }
        }

        /// <summary>
        /// 提问时间
        /// </summary>
        public string questiontime
        {
            get
            {
                return _questiontime;
            }
            set
            {
                _questiontime = value;
            }
        }

        /// <summary>
        /// 提问内容
        /// </summary>
        public string questioncon
        {
            get
            {
                return _questioncon;
            }
            set
            {
                _questioncon = value;
            }
        }

        /// <summary>
        /// 提问ID
        /// </summary>
        public string questionid
        {
            get
            {
                return _questionid;
            }
            set
            {
                _questionid = value;
            }
        }

        /// <summary>
        /// 提问类型
        /// </summary>
        public string questiontype
        {
            get
            {
                return _questiontype;
            }
            set
            {
                _questiontype = value;
            }
        }

        /// <summary>
        /// 证券代码;新三板存代码和简称，格式：430300-辅仁药业 多支投票型 A投票：不存在 多支之间用“|”符号隔开 429|739|473|1570|3074|1194|1198|2470
        /// </summary>
        public string securitycode
        {
            get
            {
                return _securitycode;
            }
            set
            {
                _securitycode = value;
            }
        }
    }
}
