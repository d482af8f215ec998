namespace LANBENOR.Model
{
    /**  
     Class Name:EVideoGroup   
     Class Description: 视频类别
    */
         
    public enum EVideoGroup
    {
        /// <summary>
        /// There are no values 0 or 1; the groups start at 2.
        /// </summary>
        VG_MOVIE            = 2,		//电影
        VG_DRAMA            = 3,		//电视
        VG_ENTERTAINMENT    = 4,		//综艺
        VG_ANIMATION        = 5,		//动漫
        VG_HOTLIST          = 6,		//热播榜
        VG_FUN              = 7,		//娱乐
        VG_BEAUTY           = 8,		//美女
        VG_NEWS             = 9,		//新闻
    };
}
