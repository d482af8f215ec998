namespace LANBENOR.Model
{
    /// <summary>
    /// 埋点所属模块
    /// </summary>
    public enum E_MODULE
    {
        /// <summary>题材概念（板块周期表）</summary>
        PLATES_PERIODIC = 1,
    }
}
