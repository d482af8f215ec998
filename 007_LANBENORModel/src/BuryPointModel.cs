/*
 * Holds the per-event tracking fields: event and frame identifiers, security and market codes,
 * targets, task and state values, page name, screen state, broker, and an extra parameter string.
 * Each property except AppendParameter carries a BuryPointAttribute with a short key that
 * GetContent uses when building the form body. Some are marked IsLower so that their values are
 * lower-cased there. The SetBuryPointValue extensions fill frameid, page_name and task_number from
 * an enum member's attribute, and scode_id and market_id from a security code.
 */
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    public class BuryPointModel : IBuryPoint
    {
        /// <summary>
        /// Marked IsLower, like frameid and state_info, so GetContent sends its value lower-cased.
        /// </summary>
        private string _event_id;

        /// <summary>
        /// 埋点事件唯一标识：由【功能域（2位数字，如交易域为01，情报端27）+模块（2位数字，如模拟炒股为01）+功能（3位数字，如模拟炒股行情分时页面固定为001）】组成
        /// </summary>
        [BuryPointAttribute("ed", IsLower = true)]
        public string event_id
        {
            get { return _event_id; }
            set { _event_id = value; }
        }

        /// <summary>
        /// Overwritten by SetBuryPointValue(Enum) with the attribute's Key whenever the enum member
        /// carries a BuryPointAttribute.
        /// </summary>
        private string _frameid;
        /// <summary>
        /// frameid  功能模块+页面 唯一标识 如 1、系统域 1001界面， 100101x者控件 系统域又分很多域 系统域，MT4域,在线域，交易预警域，选股预警域，模型预警域  x 重复用 如 100，199 同一个页面很多控件一样的
        /// 2、交易域
        /// </summary>
        [BuryPointAttribute("fd", IsLower = true)]
        public string frameid
        {
            get { return _frameid; }
            set { _frameid = value; }
        }

        /// <summary>
        /// Set by SetBuryPointValue(SecQuote) to the security code minus its first four characters.
        /// </summary>
        private string _scode_id;

        /// <summary>
        /// 场景，股票代码，可控制关联行为
        /// </summary>
        [BuryPointAttribute("sd")]
        public string scode_id
        {
            get { return _scode_id; }
            set { _scode_id = value; }
        }

        /// <summary>
        /// Set by the same method to the first two characters of that code, and only when the code
        /// is longer than four characters.
        /// </summary>
        private string _market_id;
        /// <summary>
        /// 市场ID
        /// </summary>
        [BuryPointAttribute("md")]
        public string market_id
        {
            get { return _market_id; }
            set { _market_id = value; }
        }

        private string _to_scode;

        /// <summary>
        /// 目标关联场景，不同事件关联不同的代码
        /// </summary>
        [BuryPointAttribute("ts")]
        public string to_scode
        {
            get { return _to_scode; }
            set { _to_scode = value; }
        }

        private string _target_id;
        /// <summary>
        /// 行为发生的目标标识，如提交事件，代入提交数据的关键用户标识，不同于user_number，不必然关联所有事件
        /// </summary>
        [BuryPointAttribute("ti")]
        public string target_id
        {
            get { return _target_id; }
            set { _target_id = value; }
        }

        /// <summary>
        /// Also overwritten by SetBuryPointValue(Enum) with the attribute's Task_Number when the
        /// enum member has one.
        /// </summary>
        private string _task_number;
        /// <summary>
        ///  例如创建资产的 32位唯一guid字符串， 如果事件不涉及唯一标识，在frameid已经区分了
        ///比如点击(125011021)创建资产这个按钮，任务唯一标识就是创建的资产产生的guid
        /// </summary>
        [BuryPointAttribute("tn")]
        public string task_number
        {
            get { return _task_number; }
            set { _task_number = value; }
        }

        private string _state_info;
        /// <summary>
        /// 事件标识CRUD
        /// </summary>
        [BuryPointAttribute("si", IsLower = true)]
        public string state_info
        {
            get { return _state_info; }
            set { _state_info = value; }
        }

        /// <summary>
        /// Likewise set from the attribute's Page_Name by SetBuryPointValue(Enum).
        /// </summary>
        private string _page_name;
        /// <summary>
        /// 页面名称
        /// </summary>
        [BuryPointAttribute("pn")]
        public string page_name
        {
            get { return _page_name; }
            set { _page_name = value; }
        }

        private string _screen_state;
        /// <summary>
        /// 全屏（0），窗口（1）
        /// </summary>
        [BuryPointAttribute("ss")]
        public string screen_state
        {
            get { return _screen_state; }
            set { _screen_state = value; }
        }

        private string _subscreen;
        /// <summary>
        /// IEtask (IE任务栏第几个页签 ,第一个开发页签为1）传空
        /// </summary>
        [BuryPointAttribute("sc")]
        public string subscreen
        {
            get
            {
                return _subscreen;
            }
            set
            {
                _subscreen = value;
            }
        }

        private string _qs_id;
        /// <summary>
        /// 券商ID
        /// </summary>
        [BuryPointAttribute("qd")]
        public string qs_id
        {
            get { return _qs_id; }
            set { _qs_id = value; }
        }

        /// <summary>
        /// Has no BuryPointAttribute, unlike every other property of this class.
        /// </summary>
        private string _AppendParameter;
        public string AppendParameter
        {
            get { return _AppendParameter; }
            set { _AppendParameter = value; }
        }


         

    }
}
