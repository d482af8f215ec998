/*
 * Result codes where zero means OK and nonzero values mark failures.
 */
namespace LANBENOR.Model
{
    public enum ECode
    {
        EC_OK = 0,
        EC_EXCEPT = 1,
        EC_PARAMETERWRONG = 2,
    }
}
