/*
 * Error codes for ordinary business interfaces, where zero is success, and the server-side
 * privilege kinds, numbered from zero.
 */
namespace LANBENOR.Model
{
    //普通业务逻辑接口的错误码
    public enum DtliveErrCode
    {
        E_SUCC = 0,                 //处理成功
        E_ERR_NOT_LOGIN = 1,        //未登录,或者认证失败
        E_ERR_SVR = 99              //系统错误
    }

    //服务端权限
    public enum DtPrivilegeType
    {
        E_DT_PRIVI_GOLDEN_STOCK = 0,            //黄金眼
        E_DT_PRIVI_FUNC_LIST = 1                //宝箱系统：0，宝箱系统不可用，1、宝箱系统可用
    };

}
