/*
 * Site kinds for news and pictures are numbered 1 and 2; zero is unnamed.
 */
namespace LANBENOR.Model
{
    public enum E_JINGYUE_SITETYPE
    {
        E_ST_NEWS = 1,
        E_ST_PICTURES = 2,
    }
}
