/*
 * Strategy contract with one method, which takes a BusinessPushData push message.
 */
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 消息订阅策略
    /// </summary>
    public interface IMsgPushStrategy
    {
        void PushMsg(BusinessPushData e);
    }
}
