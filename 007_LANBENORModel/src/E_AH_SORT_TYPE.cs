/*
 * Sort direction starting at one, so zero matches no named member.
 */
namespace LANBENOR.Model
{
    public enum E_AH_SORT_TYPE
    {
        E_AHST_INCEREASE = 1,   //升序
        E_AHST_DECRREASE = 2,   //降序
    }
}
