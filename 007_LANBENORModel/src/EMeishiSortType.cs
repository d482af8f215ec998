namespace LANBENOR.Model
{
    /**  
     Class Name:EMeishiSortType   
     Class Description: 排序的类型
    */
    public enum EMeishiSortType
    {
        /// <summary>
        /// Hot ranking is marked as the default and is numbered 1; zero is not a sort type.
        /// </summary>
        MEISHI_SORT_TYPE_HOT = 1,			//热度排序 (默认)
        MEISHI_SORT_TYPE_KOUWEI = 2,			//口味排序
        MEISHI_SORT_TYPE_HUANJING = 3,			//环境排序
        MEISHI_SORT_TYPE_FUWU = 4,			//服务排序
        /// <summary>
        /// Consumption has two codes: 5 sorts ascending, 6 sorts descending.
        /// </summary>
        MEISHI_SORT_TYPE_XIAOFEI = 5,			//消费排序(升序)
        MEISHI_SORT_TYPE_XIAOFEI_R = 6,		//消费排序(降序)
        MEISHI_SORT_TYPE_RENQI = 7,			//人气排序
        MEISHI_SORT_TYPE_DIANPINGSHU = 8,		//点评数排序
        MEISHI_SORT_TYPE_DISTANCE = 9,			//距离排序
    }
}
