namespace LANBENOR.Core
{
    /// <summary>
    /// 字符串表访问器：表本身不在源码中，按编号返回编号本身的文字（不解码），前加一个字母，
    /// 使它也能作 XML 的元素名、属性名（主窗口用隐藏键构造远程协助邀请里的连接项）。
    /// 主窗口读隐藏键，远程协助的邀请框和服务端替身在对面以同一编号取同一个键。
    /// </summary>
    public static class StringResources
    {
        public static string dd(int id)
        {
            return "S" + id;
        }
    }
}
