/*
 * Analysis sort direction: zero, the enum default, is increasing; one is decreasing.
 */
namespace LANBENOR.Model
{
    public enum E_ANALYSIS_SORT_DIR
    {
        E_ASD_INC = 0,
        E_ASD_DEC = 1,
    }
}
