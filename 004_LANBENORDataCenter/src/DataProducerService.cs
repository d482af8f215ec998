/*
 * Startup warm-up hook for the data-producer plugin service; PreLoad returns at once.
 */
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 数据产生器插件服务：本程序不带该插件，启动预热没有要加载的内容
    /// </summary>
    public class DataProducerService
    {
        public static DataProducerService Instance { get; } = new DataProducerService();

        public void PreLoad()
        {
        }
    }
}
