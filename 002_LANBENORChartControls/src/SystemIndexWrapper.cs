namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 系统指标：按 BaseIndexWrapper 的默认方式生成数据集
    /// </summary>
    public class SystemIndexWrapper : BaseIndexWrapper
    {
    }
}
