namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Names of the files the data center writes under the user cache.
    /// </summary>
    public static class FileNames
    {
        public const string CustomIndexLayoutsFilename = "CustomIndexLayouts";

        public const string CustomIndexLayoutConfigExtension = ".json";
    }
}
