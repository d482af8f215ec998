namespace LANBENOR.Model
{
    /// <summary>
    /// 换肤客户端
    /// </summary>
    public interface ISkinClient
    {   
        /// <summary>
        /// 重新加载资源
        /// </summary>
        void ReloadResource();
    }
}
