namespace LANBENOR.Model
{
    internal static class EquipmentType
    {
        /// <summary>
        /// Separator put before each parameter in IndexInfo.Key, the same as between the key's name and formula.
        /// </summary>
        public const string Code = "&&";
    }
}
