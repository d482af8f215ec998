namespace LANBENOR.DataCenter
{
    /// <summary>
    /// These are marker values compared as strings. MainSelfStock is the empty string.
    /// </summary>
    public class ModulesConst
    {
        /// <summary>
        /// 较为特殊的String类
        /// </summary>
        public const string UnSelfStock = @"NullString";

        /// <summary>
        /// 较为特殊的String类
        /// </summary>
        public const string MainSelfStock = @"";
    }
}
