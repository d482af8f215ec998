namespace LANBENOR.Model
{
    /// <summary>
    /// Node kind of the indicator tree.
    /// </summary>
    public enum MIndexTreeNodeType
    {
        TreeNode = 0,
        TreeLeafNode = 1
    }
}
