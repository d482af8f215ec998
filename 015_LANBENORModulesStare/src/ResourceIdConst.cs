namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Resource keys the stare panels look up in code (defined in Themes/StareResources.xaml).
    /// </summary>
    public static class ResourceIdConst
    {
        /// <summary>选中行背景</summary>
        public const string ListMenuColor80Brush = "ListMenuColor80Brush";
    }
}
