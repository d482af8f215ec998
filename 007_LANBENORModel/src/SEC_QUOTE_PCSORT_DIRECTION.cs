/*
 * Sort direction codes; E_SORT_DIRECTION_DEC is an alias of descending, so both are 0.
 */
namespace LANBENOR.Model
{
    public enum SEC_QUOTE_PCSORT_DIRECTION
    {
        E_SQPCD_DIR_DESC = 0,           //降序排序 

        E_SQPCD_DIR_ASC = 1,    //升序排序
        E_SORT_DIRECTION_DEC = E_SQPCD_DIR_DESC
    }
}
