/*
 * Startup warm-up hook for the chat-room plugin service; PreLoad returns at once.
 */
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 聊天室插件服务：本程序不带聊天室插件，启动预热没有要加载的内容
    /// </summary>
    public class ChartRoomService
    {
        public static ChartRoomService Instance { get; } = new ChartRoomService();

        public void PreLoad()
        {
        }
    }
}
