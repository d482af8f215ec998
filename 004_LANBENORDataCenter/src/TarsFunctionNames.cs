namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Function names of the pushes the subscribe sockets deliver (the FuncName of the packet), and
    /// of the dynamic Level-2 request.
    /// </summary>
    public static class TarsFunctionNames
    {
        public const string S_MONITOR_ITEM = "S_MONITOR_ITEM";

        public const string S_L2_MONITOR_ITEM = "S_L2_MONITOR_ITEM";

        public const string S_L2_2_TRANS = "S_L2_2_TRANS";

        public const string S_L2_TRANS = "S_L2_TRANS";

        public const string S_L2_ORDER = "S_L2_ORDER";

        public const string S_THOU_LEVEL_MONITOR_ITEM = "S_THOU_LEVEL_MONITOR_ITEM";

        public const string S_COMMON_SUBSCRIBE = "S_COMMON_SUBSCRIBE";

        public const string S_L1_COMMON_SUBSCRIBE = "S_L1_COMMON_SUBSCRIBE";

        public const string S_THOU_LEVEL_COMMON_SUBSCRIBE = "S_THOU_LEVEL_COMMON_SUBSCRIBE";

        public const string S_STOCKGRN = "S_STOCKGRN";

        public const string S_DYN_LEVEL2 = "S_DYN_LEVEL2";
    }
}
