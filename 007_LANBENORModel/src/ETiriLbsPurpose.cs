namespace LANBENOR.Model
{
    /**  
    Class Name:ETiriLbsPurpose   
    Class Description:Tiri获取LBSS时的查询目的 
    */ 
    public enum ETiriLbsPurpose
    {
        /// <summary>
        /// This is the only purpose, and it is 1; zero is not valid.
        /// </summary>
        TIRI_LBS_PURPOSE_MEISHI = 1
    }
}
