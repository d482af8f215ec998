namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 指标数据的载体（IndexDataHandle 回调的参数）
    /// </summary>
    public class IndexDataHelper
    {
    }
}
