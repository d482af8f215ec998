/*
 * Outcome of a lock request: locked by another party, or locked.
 */
namespace LANBENOR.Model
{
    public enum ELOCKRESULT
    {
        ELR_LOCKEDBYOTHER = 1,
        ELR_LOCKED = 2,
    }
}
