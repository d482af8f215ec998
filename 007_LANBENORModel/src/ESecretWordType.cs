namespace LANBENOR.Model
{
    /**
    Class Name: ESecretWordType
    Class Description:集体暗语操作类型
    */
    public enum ESecretWordType
    {
        /// <summary>
        /// BEGIN at zero is a start marker, not an operation; real operations run from 1 to 5.
        /// </summary>
        SECRET_WORD_TYPE_SUB_CMD_BEGIN = 0,         //起始 
        SECRET_WORD_TYPE_SUB_CMD_ADD = 1,           //添加集体暗语
        SECRET_WORD_TYPE_SUB_CMD_MODIFY = 2,        //修改集体暗语
        SECRET_WORD_TYPE_SUB_CMD_DEL = 3,           //删除集体暗语
        SECRET_WORD_TYPE_SUB_CMD_QUERYALL = 4,      //查询所有集体暗语
        SECRET_WORD_TYPE_SUB_CMD_QUERYONE = 5,      //查询单一集体暗语        
    }
}
