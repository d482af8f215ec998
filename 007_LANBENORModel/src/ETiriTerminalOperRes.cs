namespace LANBENOR.Model
{
    /**  
    Class Name:ETiriTerminalOperRes   
    Class Description: 终端对JS发来的请求的操作结果
    */ 
    public enum ETiriTerminalOperRes
    {
        /// <summary>
        /// Zero is success; a cancel is 1 and a user choice is 2.
        /// </summary>
        OPER_RES_SUCC   = 0,
        OPER_RES_CANCEL = 1,  //操作失败
        OPER_RES_CHOOSE = 2,  //用户选择操作
    }
}
