/*
 * Maps one message channel's summary to a row of the TMessageCenter table. A row holds the channel
 * id and name, a time string, the unread state, and the time and text of the latest push.
 */
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// 消息中心
    /// </summary>
    [SugarTable("TMessageCenter")]
    public class TMessageCenter
    {
        /// <summary>
        /// The integer key is a primary key without identity, so the caller supplies the channel
        /// number. Two rows cannot share it.
        /// </summary>
        private int _classId;
        /// <summary>
        /// 数字id，对应egtMsgClass.h的枚举
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsNullable = false)]
        public int ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }

        private string _className;
        /// <summary>
        /// 通道名称
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// The time is kept as free text, unlike LastPushTime, which is a long timestamp.
        /// </summary>
        private string _time;
        /// <summary>
        /// 时间
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string Time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Starts at 1, which by the comment means read. A channel added without setting State
        /// counts as already read.
        /// </summary>
        private int _state = 1;
        /// <summary>
        /// 未读状态，0没读过，1读过
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int State
        {
            get { return _state; }
            set { _state = value; }
        }

        private long _lastPushTime;
        /// <summary>
        /// 最新推送的消息时间戳
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public long LastPushTime
        {
            get { return _lastPushTime; }
            set { _lastPushTime = value; }
        }

        private string _lastPushDesc;
        /// <summary>
        /// 最新推送的消息简介
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string LastPushDesc
        {
            get { return _lastPushDesc; }
            set { _lastPushDesc = value; }
        }
    }
}
