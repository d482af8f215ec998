/*
 * Carries a content object between modules together with sender, receiver, two handling flags, a
 * window id string and a BuryPointSourceInfo value; it is a plain holder, not a protocol record.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 模块间的消息
    /// </summary>
    public class CrosslinkMessage : IMessage
    {
        /// <summary>
        /// 发送和接收对象
        /// </summary>
        private IModuleBaseInfo _sender;

        /// <summary>
        /// The receiver may be left null; nothing in this class requires either endpoint to be set.
        /// </summary>
        private IModuleBaseInfo _receiver;

        private object _msgContent;

        private bool _isHandled = false;

        private bool _forceReceive = false;

        private string _windowUuid;

        /// <summary>
        /// Content is fixed here through the private setter, and WindowUuid starts empty rather
        /// than null.
        /// </summary>
        public CrosslinkMessage(object msgContent)
        {
            SetMsgContent(msgContent);
            WindowUuid = string.Empty;
        }

        public IModuleBaseInfo Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        public IModuleBaseInfo Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public object MsgContent
        {
            // No public setter, so the content cannot be replaced after construction.
            get { return _msgContent; }
        }

        /// <summary>
        /// 设置消息的内容
        /// </summary>
        /// <param name="msgContent"></param>
        private void SetMsgContent(object msgContent)
        {
            _msgContent = msgContent;
        }

        /// <summary>
        /// 是否已经处理完成了
        /// </summary>
        public bool IsHandled { get => _isHandled; set => _isHandled = value; }

        public bool ForceReceive { get => _forceReceive; set => _forceReceive = value; }

        //安全判断
        public string WindowUuid { get => _windowUuid; set => _windowUuid = value; }
        public BuryPointSourceInfo buryPoint { get; set; }

        /// <summary>
        /// Gives the content as a string, or null when the content is any other type.
        /// </summary>
        public string ActionName => MsgContent as string;
    }
}
