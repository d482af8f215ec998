/*
 * Route names for local client requests: the servant name and the heartbeat function name used to
 * reach the local host servant.
 */
namespace LANBENOR.Core
{
    /// <summary>
    /// 客户端-服务端路由常量
    /// </summary>
    public static class CSConst
    {
        /// <summary>
        /// 本地路由（远程协助请求服务）
        /// </summary>
        public static class CSLocalRouteConst
        {
            public static class ServantName
            {
                public const string LocalHostServant = "LocalHostServant";
            }

            public static class FuncName
            {
                public const string heartbeat = "heartbeat";
            }
        }
    }
}
