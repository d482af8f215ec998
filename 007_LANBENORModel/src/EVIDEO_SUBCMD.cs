/*
 * Video sub-commands, where minus one signals failure and zero requests a list.
 */
namespace LANBENOR.Model
{
    public enum EVIDEO_SUBCMD
    {
        E_VIDEO_FAIL = -1,
        E_VIDEO_LIST = 0,       //list
    }
}
