/*
 * Plain holder with no behaviour: two flags and a path, read and written as a unit.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 保存的交易程序登录项（用户配置里的 JSON）：是否默认交易、是否连接成功过、交易程序路径
    /// </summary>
    public class TradingLoginModel
    {
        public bool defTrade { get; set; }

        public bool connectSuccess { get; set; }

        public string exePath { get; set; }
    }
}
