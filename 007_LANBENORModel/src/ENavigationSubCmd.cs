namespace LANBENOR.Model
{
    /**
    Class Name: ENavigationSubCmd
    Class Description:导航相关操作
    多个APP命令，用于区分APP不同功能（新增，查询，修改，删除）
    */
    public enum ENavigationSubCmd
    {
        /// <summary>
        /// The values are sent as sub-commands, so renumbering breaks the request.
        /// </summary>
        NAVIGATION_SUBCMD_LBS = 0,      //LBS查询
        NAVIGATION_SUBCMD_FAI = 1,      //标准地址获取
        NAVIGATION_SUBCMD_FIN = 2,      //精确地址获取
        /// <summary>
        /// The result of the button query holds the name and longitude and latitude of the start
        /// point.
        /// </summary>
        NAVIGATION_SUBCMD_BTN = 3,      //按钮查询(result为开始导航点的名称和经纬度)
        NAVIGATION_SUBCMD_GID = 4,      //Gid查询
        NAVIGATION_SUBCMD_LST = 5,      //查询列表（卫星、驾车、公交、步行）(移动版用于周边搜索)
    }
}
