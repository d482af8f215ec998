/*
 * Each constant equals its own identifier through nameof, so renaming one changes the stored key.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 用户配置（UserConfigHelper）的节与组名
    /// </summary>
    public static class UserConfigType
    {
        public const string HasChanged = nameof(HasChanged);

        public const string RdPwdNoTips = nameof(RdPwdNoTips);
    }
}
