namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Keys (TMarkParam.Guid) of the market assistant filter rows the code looks up by name rather
    /// than by the literal in the default table.
    /// </summary>
    public static class MarkParamGuidDefine
    {
        public const string HAS_KC_BOARD = "37B91176-D847-45C0-9CAF-DDEF179E2494";
        public const string HAS_CYB_BOARD = "27F0F22C-823F-44EF-9D38-BB7455BF6DE7";
        public const string MORE_THAN_NET_IN_LIMIT = "56ACA5D8-3D64-4AF4-915C-A2E7518F14A1";
        public const string LESS_THAN_NET_OUT_LIMIT = "2ABD1A93-37E6-4A41-BC3F-806DCAA09B78";
    }
}
