/*
 * Publishing outcomes numbered 1 and 2; zero names none.
 */
namespace LANBENOR.Model
{
    public enum E_PUB_TYPE
    {
        E_PT_PUB = 1,				// 正式发行
        E_PT_CANCEL_PUB = 2,		// 取消发行
    }
}
