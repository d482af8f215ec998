using LANBENOR.Core.Protocol;

namespace LANBENOR.RDP
{
    /// <summary>
    /// 远程协助用到的键和格式
    /// </summary>
    public static class ConstString
    {
        /// <summary>
        /// 应答上下文中的状态键
        /// </summary>
        public const string Status = PacketSystemKeyName.Status;

        /// <summary>
        /// 应答上下文中的消息键（对方的名称）
        /// </summary>
        public const string Msg = "Msg";

        /// <summary>
        /// 协助码只能输入数字
        /// </summary>
        public const string RegExCode = "^[0-9]+$";
    }
}
