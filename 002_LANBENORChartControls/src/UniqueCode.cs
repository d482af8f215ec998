/*
 * Text keys for language lookups. Each constant's value spells its own name, so IDS_CCI is
 * "IDS_CCI". Changing a value changes the key that is looked up, even when the constant's name
 * stays the same.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// LanguageHelper 的文字键
    /// </summary>
    public static class UniqueCode
    {
        public const string IDS_CCI = "IDS_CCI";
        public const string IDS_CCI_MA = "IDS_CCI_MA";
        public const string IDS_CCI_VOLUME = "IDS_CCI_VOLUME";
        public const string IDS_RZ = "IDS_RZ";
        public const string IDS_RQ = "IDS_RQ";
        public const string IDS_JCJF_MAX = "IDS_JCJF_MAX";
        public const string IDS_JCJF_VOLUMN2 = "IDS_JCJF_VOLUMN2";
        public const string IDS_JCJF_COLD = "IDS_JCJF_COLD";
        public const string IDS_JCJF_HOT = "IDS_JCJF_HOT";
        public const string IDS_LGT_LGT = "IDS_LGT_LGT";
        public const string IDS_LGT_POINT = "IDS_LGT_POINT";
        public const string IDS_DTS_RSV = "IDS_DTS_RSV";
        public const string IDS_DTS_SLOW = "IDS_DTS_SLOW";
        public const string IDS_DTS_MIDDLE = "IDS_DTS_MIDDLE";
        public const string IDS_DTS_FAST = "IDS_DTS_FAST";
        public const string IDS_LEISURE_HOT = "IDS_LEISURE_HOT";
        public const string IDS_LEISURE_COLD = "IDS_LEISURE_COLD";
        public const string IDS_LEISURE_BASE = "IDS_LEISURE_BASE";
    }
}
