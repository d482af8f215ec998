/*
 * Time-interval kinds numbered 0 to 3; BEGIN is zero and therefore the default value.
 */
namespace LANBENOR.Model
{
    public enum TIMEINTERVAL_TIME_TYPE
    {
        TIMEINTERVAL_TIME_TYPE_BEGIN          = 0,
        TIMEINTERVAL_TIME_TYPE_NOW_S          = 1,
        TIMEINTERVAL_TIME_TYPE_NOW_M          = 2,
        TIMEINTERVAL_TIME_TYPE_WEEK_S         = 3
    }
}
