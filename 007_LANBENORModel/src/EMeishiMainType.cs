namespace LANBENOR.Model
{
    /**  
    Class Name:EMeishiMainType   
    */ 
    public enum EMeishiMainType
    {
        /// <summary>
        /// Main types step by 100, so values under 100 are not main types.
        /// </summary>
        MEISHI_MAIN_TYPE_MEISHI     = 100,		//美食
        MEISHI_MAIN_TYPE_XIUXIAN    = 200,		//休闲娱乐
        MEISHI_MAIN_TYPE_SHENGHUO   = 300,		//生活服务
        MEISHI_MAIN_TYPE_QITA       = 400,		//其它
        MEISHI_MAIN_TYPE_LIREN      = 500,		//丽人
        MEISHI_MAIN_TYPE_YUNDONG    = 600,		//运动
    }
}
