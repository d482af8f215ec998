/*
 * Enumerates SECRET_TYPE values NONE, PRIVATE and PUBLIC as 0, 1 and 2.
 */
namespace LANBENOR.Model
{
    public enum SECRET_TYPE
    {
        SECRET_TYPE_NONE = 0,

        SECRET_TYPE_PRIVATE = 1,

        SECRET_TYPE_PUBLIC = 2,
    }
}
