namespace LANBENOR.Model
{
    /// <summary>
    /// Accessor of hidden display labels (LanguageDic.GetString). The labels are not decoded: the key is returned as text.
    /// </summary>
    internal static class LanguageDic
    {
        public static string GetString(int key) => key.ToString();
    }
}
