namespace LANBENOR.Model
{
    /**  
     Class Name:ERTNCODE  
     Class Description: JS接口返回( Return Code) 
    */ 
    public enum ERTNCODE
    {
        /// <summary>
        /// Zero is success; 2 also means no update is needed.
        /// </summary>
        ERC_OK = 0,
        ERC_ERROR = 1,
        ERC_NOUPDATE = 2,
    }
}
