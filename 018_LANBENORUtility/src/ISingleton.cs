namespace LANBENOR.Utility
{
    /// <summary>
    /// 按标识区分实例的视图：标识对应 SingletonManager 中的实例
    /// </summary>
    public interface ISingleton
    {
        string SingletonID { get; set; }

        void SetSingletonID(string singletonId);
    }
}
