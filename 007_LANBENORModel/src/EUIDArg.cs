/*
 * Two enums for UID calls: the calling application id, with zero unknown, and result codes where
 * zero succeeds and errors start at 10001.
 */
namespace LANBENOR.Model
{
    public enum EUIDAppId
    {
        EUIDAPP_UNKNOW = 0,          //未知应用
        EUIDAPP_FEED = 1,            //UID开放平台
        EUIDAPP_DTACCOUNT = 2,       //账户系统
        EUIDAPP_DT_PAY = 3,          //一点支付平台
        EUIDAPP_AUTO_WRITER = 4,     //机器写手平台
    };


    public enum EUIDECode
    {
        ERR_UID_OK = 0,              //调用成功
        ERR_UID_ERROR = 10001,       //调用失败
        ERR_UID_EXCEPTION = 10099,   //调用出现异常
        ERR_UID_END = 10100,         //UID结尾
    }
}
