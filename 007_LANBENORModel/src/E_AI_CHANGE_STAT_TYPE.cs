namespace LANBENOR.Model
{
    /**  
    Class Name:E_AI_CHANGE_STAT_TYPE   
    Class Description: AI助理几种类型对于的统计，用于新版AI助理的统计需求
    1、显示快速选股统计
    */ 
    public enum E_AI_CHANGE_STAT_TYPE
    {
        /// <summary>
        /// Numbering starts at 1; the values are reported as statistic types.
        /// </summary>
        EACST_AI_ANALYSIS       = 1,    //AI解盘统计点击
        EACST_AI_CHOOSE_STOCK   = 2,    //AI选股统计点击
        EACST_AI_SEARCH         = 3,    //自由搜索统计点击
        EACST_AI_EDUCATION      = 4,    //AI教育统计点击
        EACST_AI_CUSTOMER_SERVICE = 5,  //客服统计点击
    }
}
