namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 信号参数字典的键
    /// </summary>
    public enum KeyName
    {
        Value = 0,
    }
}
