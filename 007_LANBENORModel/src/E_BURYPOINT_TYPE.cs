namespace LANBENOR.Model
{
    /// <summary>
    /// 埋点类型
    /// </summary>
    public enum E_BURYPOINT_TYPE
    {
        /// <summary>曝光</summary>
        E_EXPOSURE = 1,
    }
}
