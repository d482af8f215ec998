/*
 * Direction of a shareholder change; zero, the default, means unchanged.
 */
namespace LANBENOR.Model
{
    public enum ShareholderChange
    {
        SHC_UNCHANGE = 0, // 无
        SHC_INCREASE = 1, // 增加
        SHC_DECREASE = 2, // 减少
    }
}
