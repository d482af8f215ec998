/*
 * Data update kinds: full is zero, then incremental and added.
 */
namespace LANBENOR.Model
{
    public enum ENUM_DATA_UPDATE_TYPE
    {
        EM_UPDATE_FULLY = 0,
        EM_UPDATE_INCREMENTLLY = 1,
        EM_UPDATE_ADDED = 2,
    }
}
