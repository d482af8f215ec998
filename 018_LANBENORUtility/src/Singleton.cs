namespace LANBENOR.Utility
{
    /// <summary>
    /// 单例基类：派生类经 Singleton&lt;T&gt;.Instance 或 T.Instance 取唯一实例（与 LazySingleton&lt;T&gt; 共用同一实例）
    /// </summary>
    public class Singleton<T> : LazySingleton<T> where T : new()
    {
    }
}
