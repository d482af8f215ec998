/*
 * Result kind of an active query: zero unknown, one text.
 */
namespace LANBENOR.Model
{
    public enum E_ACTIVE_RESULT_TYPE
    {
        E_ART_UNKNOWN = 0,      //未知
        E_ART_TEXT = 1,         //文本
    }
}
