/*
 * Video display mode; zero, the enum default, is the list view.
 */
namespace LANBENOR.Model
{
    public enum EVIDEO_DISPLAY_MODE
    {
        EVIDEO_DISPLAY_LIST = 0,       //列表
        EVIDEO_DISPLAY_BIG_PIC = 1,    //外屏大图
    }
}
