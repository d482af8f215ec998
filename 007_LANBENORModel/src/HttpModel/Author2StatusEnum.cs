namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// Values are explicit and unordered: UserInvalid 1002 is below the token codes.
    /// </summary>
    public enum Author2StatusEnum
    {
        None,
        AccessTokenInvalid = 10007,
        RefreshTokenInvalid = 10008,
        UserInvalid = 1002,
        CancellationUser = 18215,
        // Other spellings: server codes the login code handles (1003 account missing, 1015 logged out after a password change, 1019 login failed).
        AccountNoRegistError = 1003,
        AUTHOR2_STATU_ERR_LOGOUT = 1015,
        PasswordWrongError = 1019,
        // New members.
        AccountEmptyError = 1,
        PasswordFormateError = 2,
        GetPasswordFormateError = 3,
        PassworAccountLockError = 4,
    }
}
