/*
 * Lock status values; zero, the default of the enum, is unlocked.
 */
namespace LANBENOR.Model
{
    public enum EStatus
    {
        ES_UNLOCKED = 0,    //解锁
        ES_LOCKED = 1,      //加锁
    }
}
