/*
 * Numbers third-party login methods with fixed codes; 1, 2 and 7 have no member.
 */
namespace LANBENOR.Model.HttpModel
{
    public enum Author2ThirdPartEnum
    {
        None,
        Weixin = 3,
        QQ = 4,
        Weibo = 5,
        VerifyCode = 6,
        Zhifubao = 8,
        ClickOnce = 9
    }
}
