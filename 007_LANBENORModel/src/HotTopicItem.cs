/*
 * Combines one featured TopicListItem at tag 0 with a list of further TopicListItem entries at tag
 * 1. The single topic is read with the generic Read<TopicListItem> call, while the list is read by
 * passing in its current value. Both fields start null.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 热门话题
    /// </summary>
    public sealed class HotTopicItem : ProtocolStruct
    {
        /// <summary>
        /// 最热话题
        /// </summary>
        private TopicListItem _stHotTopic;
        public TopicListItem stHotTopic
        {
            get { return _stHotTopic; }
            set { _stHotTopic = value; }
        }
        /// <summary>
        /// 最新3条话题列表
        /// </summary>
        private List<TopicListItem> _vtHotTopics;
        /// <summary>
        /// The three-entry limit in the note above is not enforced here. A list of any length is
        /// written and read as given.
        /// </summary>
        public List<TopicListItem> vtHotTopics
        {
            get { return _vtHotTopics; }
            set { _vtHotTopics = value; }
        }
        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_stHotTopic, 0);
            _os.Write(_vtHotTopics, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stHotTopic = _is.Read<TopicListItem>(0, false);
            vtHotTopics = _is.Read(_vtHotTopics, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_stHotTopic, "stHotTopic");
            _ds.Display(_vtHotTopics, "vtHotTopics");
        }
        #endregion
    }
}
