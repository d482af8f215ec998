/*
 * Operation on a device function: 1 opens it and 2 closes it.
 */
namespace LANBENOR.Model
{
    public enum ESetFunctionOPCode
    {
        EOP_OPEN = 1,
        EOP_CLOSE = 2,
    }
}
