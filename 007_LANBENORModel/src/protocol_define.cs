namespace LANBENOR.Model
{
    /// <summary>
    /// Accessor of hidden display labels (protocol_define.E). The labels are not decoded: the key is returned as text.
    /// </summary>
    internal static class protocol_define
    {
        public static string E(int key) => key.ToString();
    }
}
