namespace LANBENOR.Model
{
    /**  
    Class Name:E_ADDITIN_LIST_SORT_TYPE   
    Class Description:列表排序方式 
    */ 
    public enum E_ADDITIN_LIST_SORT_TYPE
    {
        /// <summary>
        /// Numbering starts at 1.
        /// </summary>
        ALST_PUB_DATE = 1,     //按照发布时间进行排序
        ALST_SCORE = 2,        //按照分数进行排序
    }
}
