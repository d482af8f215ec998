/*
 * Holds interface text keys for the login and account screens. Each property returns its own
 * identifier through nameof, so callers receive the key string itself. For example, C_ResetPwd
 * yields "C_ResetPwd".
 */
namespace LANBENOR.App
{
    /// <summary>
    /// 界面文字资源（资源表不在源码中：返回键名本身）
    /// </summary>
    internal static class R
    {
        /// <summary>
        /// Because each value comes from nameof, renaming any of these properties also changes the
        /// text that callers show or compare.
        /// </summary>
        public static string C_BindMobile => nameof(C_BindMobile);
        public static string C_BindMobileLink => nameof(C_BindMobileLink);
        public static string C_ModifyMobileLink => nameof(C_ModifyMobileLink);
        public static string C_ResetPwd => nameof(C_ResetPwd);
        public static string C_ResetPwdTips => nameof(C_ResetPwdTips);
        public static string C_Tips => nameof(C_Tips);
        public static string C_Ttl_AccountLimit => nameof(C_Ttl_AccountLimit);
        public static string C_Ttl_BindMobile => nameof(C_Ttl_BindMobile);
        public static string C_Ttl_EmptyPwd => nameof(C_Ttl_EmptyPwd);
        public static string C_Ttl_ModifyFail => nameof(C_Ttl_ModifyFail);
        public static string C_Ttl_ModifyMobile => nameof(C_Ttl_ModifyMobile);
        public static string C_Ttl_ModifySucPwd => nameof(C_Ttl_ModifySucPwd);
        public static string C_Ttl_PwdChanged => nameof(C_Ttl_PwdChanged);
        public static string C_Ttl_PwdLimit => nameof(C_Ttl_PwdLimit);
        public static string C_Ttl_PwdNotMatch => nameof(C_Ttl_PwdNotMatch);
        public static string C_Ttl_ResetMobile => nameof(C_Ttl_ResetMobile);
        public static string C_Ttl_UploadPicfail => nameof(C_Ttl_UploadPicfail);
        public static string C_Ttl_VerifyPwd => nameof(C_Ttl_VerifyPwd);
        public static string C_UnselectHeadImg => nameof(C_UnselectHeadImg);
    }
}
