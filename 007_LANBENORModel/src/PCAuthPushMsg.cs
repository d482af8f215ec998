/*
 * Carries a user id, a product id, begin and end times and a day count across the tagged protocol
 * stream. The five fields use tags 0 to 4, and Display lists them by property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PCAuthPushMsg : ProtocolStruct
    {
        //  账户ID
        private long _lUserId = 0;

        //  套餐类型，如果是短信r和酷板的组合套餐，则需要拆分成2条消息 statistic_test.asa_member_info 字段 channel
        private string _sProductId = string.Empty;

        //  开始时间         20180712  提前通知 或者 正常投放的时间  (时间戳)(单位为秒)
        private long _lBeginTime = 0;

        //  结束时间         20180722  提前通知 或者 正常投放的时间  (时间戳)(单位为秒)
        private long _lEndTime = 0;

        //  手机提前提示天数
        private long _lDays = 0;

        /// <summary>
        /// The long fields start at 0 and sProductId starts at string.Empty.
        /// </summary>
        public PCAuthPushMsg() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        public long lUserId
        {
            get { return _lUserId; }
            set { _lUserId = value; }
        } 

        public string sProductId
        {
            get { return _sProductId; }
            set { _sProductId = value; }
        } 

        /// <summary>
        /// The field comments give both times in seconds, so lEndTime - lBeginTime divided by 86400
        /// gives whole days; for example, a gap of 864000 seconds is 10 days. This class does not
        /// check that the end time comes after the begin time.
        /// </summary>
        public long lBeginTime
        {
            get { return _lBeginTime; }
            set { _lBeginTime = value; }
        } 

        public long lEndTime
        {
            get { return _lEndTime; }
            set { _lEndTime = value; }
        } 

        /// <summary>
        /// lDays is a long that is set on its own, and nothing here derives it from the two times.
        /// </summary>
        public long lDays
        {
            get { return _lDays; }
            set { _lDays = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The user id is tag 0 and the product id is tag 1, followed by the begin time, end
            // time and day count at tags 2 to 4; ReadFrom uses the same numbers.
            _os.Write(_lUserId, 0);
            _os.Write(_sProductId, 1);
            _os.Write(_lBeginTime, 2);
            _os.Write(_lEndTime, 3);
            _os.Write(_lDays, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _lUserId = _is.Read(_lUserId, 0, false);
            _sProductId = _is.Read(_sProductId, 1, false);
            _lBeginTime = _is.Read(_lBeginTime, 2, false);
            _lEndTime = _is.Read(_lEndTime, 3, false);
            _lDays = _is.Read(_lDays, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_lUserId, "lUserId");
            _disp.Display(_sProductId, "sProductId");
            _disp.Display(_lBeginTime, "lBeginTime");
            _disp.Display(_lEndTime, "lEndTime");
            _disp.Display(_lDays, "lDays");
        }

        #endregion
    };
}
