/*
 * Search options 0 to 4, with ESO_MAX set one past ESO_UNKNOWN.
 */
namespace LANBENOR.Model
{
    public enum ESearchOption
    {
        ESO_DEFAULT = 0,
        ESO_BAIDU = 1,
        ESO_GOOGLE = 2,
        ESO_APP_SEARCH = 3,
        ESO_UNKNOWN = 4,
        ESO_MAX = 5,
    }
}
