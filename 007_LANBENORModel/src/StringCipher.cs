namespace LANBENOR.Model
{
    /// <summary>
    /// Accessor of hidden display labels (StringCipher.Decode). The labels are not decoded: the key is returned as text.
    /// </summary>
    internal static class StringCipher
    {
        public static string Decode(int key) => key.ToString();
    }
}
