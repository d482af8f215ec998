namespace LANBENOR.RDP
{
    /// <summary>
    /// 租户标识（与 CoreConfig.TenantId 比较）
    /// </summary>
    public static class ConstTenantID
    {
        public const string GovernmentTenant = "GovernmentTenant";
    }
}
