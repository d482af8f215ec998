namespace LANBENOR.Utility.ProcessDependencyInspector
{
    /// <summary>
    /// 品牌程序集（GuzhangGui）可导出的自定义依赖检查
    /// </summary>
    public interface ICustomInspection : IDependencyInspection
    {
    }
}
