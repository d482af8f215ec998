namespace LANBENOR.Model
{
    /// <summary>
    /// Common attributes of the signed-in account (HTTP reply of getAccountCommonAttr).
    /// </summary>
    public class AccountCommonAttrModel
    {
        /// <summary>
        /// Whether the account has set a password; null when the server leaves it out.
        /// </summary>
        public bool? setPassword { get; set; }
    }
}
