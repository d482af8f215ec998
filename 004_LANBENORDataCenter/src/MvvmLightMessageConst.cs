/*
 * Holds string keys for app-wide notifications: forced disconnects, sidebar user name and avatar
 * updates, market list refreshes and re-login requests. Senders and receivers have to use these
 * same constants for a message to match.
 */
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// demo中触发变化的消息处理标识
    /// </summary>
    public class MvvmLightMessageConst
    {
        public const string FORCEDISCONNECTED = "forceDisconnected";//用户token过期强制退出消息中心判断标识


        public const string FORCE_DISCONNECTED_MULTIPLE_ACCOUNT = "multiple_account_login";//强制退出

        //强制修改侧边栏用户背景图
        public const string FORCE_UPDATE_HOME_USERNAME = "update_user_name";
        public const string FORCE_UPDATE_HOME_USERHEADIMG = "update_user_image";

        //从数据中心获取的市场列表信息
        public const string UPDATE_QUANT_MARKET_LIST = "update_quant_market_list";

        public const string ADVERTISEMENT_RE_LOGIN = "advertisement_re_login";//广告登陆触发重新登录应用
    }



}
