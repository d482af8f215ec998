namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 注册给网页的系统信息 JS 对象
    /// </summary>
    public class SystemInfo
    {
    }
}
