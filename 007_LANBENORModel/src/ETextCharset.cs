/*
 * Text charset selector; zero, the enum default, means GBK.
 */
namespace LANBENOR.Model
{
    public enum ETextCharset
    {
        GBK = 0,        //GBK编码
        UTF8 = 1,      //utf8编码
    }
}
