namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Permission level of a product (AIUserRoleHelper.GetPermssionLevel).
    /// </summary>
    public enum DefaultProductPermission
    {
        /// <summary>无</summary>
        None = 0,
        /// <summary>自选用户</summary>
        IsSelfUser = 1
    }
}
