/*
 * Holds the reply to an account-profile check, whose only field reports whether the account exists
 * as a string, not a bool.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 个人资料校验Http Response
    /// </summary>
    public class HttpAccountInfoResModel
    {
        /// <summary>
        /// 是否账户已存在
        /// </summary>
        private string _accountExsist;
        public string accountExsist
        {
            get { return _accountExsist; }
            set { _accountExsist = value; }
        }
    }
}
