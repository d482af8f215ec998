/*
 * A single news content kind valued 4; the values 0 to 3 are unnamed.
 */
namespace LANBENOR.Model
{
    public enum E_NewsContent_Type
    {
        NEWSCONTENT_HOTWORDNER = 4
    }
}
