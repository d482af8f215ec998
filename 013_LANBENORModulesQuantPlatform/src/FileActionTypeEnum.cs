namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 策略树节点的类型（StrategyTreeNodeModel.FileType）：0 为文件夹，1 为策略文件
    /// </summary>
    public enum FileActionTypeEnum
    {
        File = 0,
        Strategy = 1
    }
}
