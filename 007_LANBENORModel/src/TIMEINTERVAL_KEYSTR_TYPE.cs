/*
 * Two-valued key-string flag: 0 is NO and 1 is YES.
 */
namespace LANBENOR.Model
{
    public enum TIMEINTERVAL_KEYSTR_TYPE
    {
        TIMEINTERVAL_KEYSTR_TYPE_NO   = 0,
        TIMEINTERVAL_KEYSTR_TYPE_YES  = 1
    }
}
