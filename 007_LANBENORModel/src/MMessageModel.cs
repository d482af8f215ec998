namespace LANBENOR.Model
{
    /// <summary>
    /// 带事件类型的联动消息：Content 为事件类型，消息内容为数据
    /// </summary>
    public class MMessageModel : CrosslinkMessage
    {
        public MMessageModel(MsgEventTypeEnum content, object data) : base(data)
        {
            Content = content;
        }

        public MsgEventTypeEnum Content { get; }

        /// <summary>
        /// 消息数据按 T 取出；不是 T 时为 T 的默认值
        /// </summary>
        public T GetContentDataToDispatcher<T>()
        {
            return MsgContent is T data ? data : default(T);
        }
    }
}
