/*
 * Holds one compile-time constant, MAX_SESSION_ERR_COUNT, equal to 3.
 */
namespace LANBENOR.Model
{
    public class MAX_SESSION_ERR_COUNT_CONST
    {
        public const int MAX_SESSION_ERR_COUNT = 3;
    }
}
