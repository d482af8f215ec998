/*
 * Declares IndexLayoutEvent, a delegate that takes no arguments and returns nothing.
 */
namespace LANBENOR.DataCenter
{
    public delegate void IndexLayoutEvent();
}
