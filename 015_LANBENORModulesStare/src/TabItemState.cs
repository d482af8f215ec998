/*
 * Three tab states, OWN, SELF and HOT; OWN is the default value.
 */
namespace LANBENOR.Modules.Stare
{
    public enum TabItemState
    {
        OWN,
        SELF,
        HOT

    }
}
