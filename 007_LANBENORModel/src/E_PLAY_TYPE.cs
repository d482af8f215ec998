namespace LANBENOR.Model
{
    public enum E_PLAY_TYPE
    {
        /// <summary>
        /// Zero is a custom URL, so an unset type reads as a URL.
        /// </summary>
        PT_URL    = 0,//自定义URL
        PT_LS     = 1,//照射
        PT_YK     = 2,//优酷
        PT_TX     = 3,//腾讯
        PT_GS     = 4 //钢索
    }
}
