namespace LANBENOR.Model
{
    /// <summary>
    /// Accessor of hidden display labels (StringTable.Get). The labels are not decoded: the key is returned as text.
    /// </summary>
    internal static class StringTable
    {
        public static string Get(int key) => key.ToString();
    }
}
