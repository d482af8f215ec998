/*
 * Result codes returned by move and zoom operations on collections.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 移动、缩放的结果
    /// </summary>
    public enum ActionResult
    {
        NoChange = 0,
        Succeeded = 1,
        Failed = 2,
    }
}
