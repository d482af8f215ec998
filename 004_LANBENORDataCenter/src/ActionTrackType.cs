/*
 * Kinds of action tracking: a default case and an advertising case.
 */
namespace LANBENOR.DataCenter
{
    public enum ActionTrackType
    {
        Defalut,
        Advertising
    }
}
