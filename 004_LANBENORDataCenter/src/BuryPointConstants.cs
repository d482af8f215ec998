/*
 * String constants naming the login, portlet and home-banner tracking pages and events.
 */
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 埋点的页面/框架编号与任务号（登录页、门户组件、首页轮播）
    /// </summary>
    public static class BuryPointConstants
    {
        public const string LOGIN_TASKNUMBER = "pc_login";

        public const string LOGIN_SUBSCREEN = "pc_login_window";

        /// <summary>
        /// Same value as LOGIN_TASKNUMBER, so the string alone does not show which constant was
        /// used.
        /// </summary>
        public const string LOGIN_KEY = "pc_login";

        public const string LOGIN_PAGEEVENT_KEY = "pc_login_pageevent";

        public const string PORTLET_FRAMEPAGE_KEY = "pc_portlet";

        public const string PORTLET_PAGEEVENT_KEY = "pc_portlet_pageevent";

        public const string HOME_BANNER_FRAMEPAGE_KEY = "pc_home_banner";

        public const string HOME_BANNER_PAGEEVENT_KEY = "pc_home_banner_pageevent";
    }
}
