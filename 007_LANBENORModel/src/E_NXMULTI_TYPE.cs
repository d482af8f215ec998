/*
 * Counts of set flags, where each value equals its count, from 0 to 3.
 */
namespace LANBENOR.Model
{
    public enum E_NXMULTI_TYPE
    {
        //没有标记
        E_NXMULTI_ZERO = 0,

        //有一个标志
        E_NXMULTI_ONE = 1,

        //有两个标志
        E_NXMULTI_TWO = 2,

        //有三个标志
        E_NXMULTI_THREE = 3,
    }
}
