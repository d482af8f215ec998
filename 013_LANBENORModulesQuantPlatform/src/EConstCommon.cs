/*
 * Values for the price decimal-places flag.
 */
namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 价格小数位标志（TpFlag）的取值；查不到证券时用自选股的默认两位
    /// </summary>
    public enum EConstCommon
    {
        keUserSelfSelect = 2
    }
}
