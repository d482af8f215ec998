using System.Configuration;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 账号系统配置：加密手机号用的 RSA 密钥（XML），取自程序配置 appSettings 的 AccountRsaKey
    /// </summary>
    public class AppAuthorConfigHandler
    {
        public string PrivateKey => ConfigurationManager.AppSettings["AccountRsaKey"] ?? string.Empty;
    }
}
