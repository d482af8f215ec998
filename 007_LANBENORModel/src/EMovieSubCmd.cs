/*
 * Movie sub-commands: 0 to 3 request lists, schedules, searches or location reports, and 4 and 5
 * report failures.
 */
namespace LANBENOR.Model
{
    public enum EMovieSubCmd
    {
        EMSC_MOVIELIST      = 0,    //获取电影列表
        EMSC_ONEMOVIESCHEINFO = 1,  //获取一个电影播放计划
        EMSC_SEARCHONEMOVIE   = 2,  //搜索一个电影
        EMSC_REPORTLBS       = 3,   //上报LBS数据
        EMSC_GETMOVIEFAILURE = 4,   //获取电影列表失败
        EMSC_GETCINEMAFAILURE = 5, //获取影院计划信息失败
    }
}
