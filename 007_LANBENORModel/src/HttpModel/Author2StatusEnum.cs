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
        CancellationUser = 18215
    }
}
