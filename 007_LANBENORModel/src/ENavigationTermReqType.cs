namespace LANBENOR.Model
{
    /**
    Class Name: ENavigationTermReqType
    Class Description:出行服务请求类型
    */
    public enum ENavigationTermReqType
    {
        /// <summary>
        /// Zero requests the list, so an unset type means a list request.
        /// </summary>
        NAVIGATION_TERMREQTYPE_LST = 0,         //请求列表
        NAVIGATION_TERMREQTYPE_PLANE = 1,       //请求飞机
        NAVIGATION_TERMREQTYPE_TRAIN = 2,       //请求火车
    }
}
