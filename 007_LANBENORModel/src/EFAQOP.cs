/*
 * FAQ edit operations numbered from one: add, modify and delete.
 */
namespace LANBENOR.Model
{
    public enum EFAQOP
    {
        E_FAQ_OP_ADD = 1,
        E_FAQ_OP_MODIFY = 2,
        E_FAQ_OP_DEL = 3,
    }
}
