namespace LANBENOR.Utility
{
    /// <summary>
    /// Accessor of the code's hidden strings. It decodes nothing: the key is handed back as it is.
    /// </summary>
    public static class S
    {
        public static string GetString(string key)
        {
            return key;
        }
    }
}
