/*
 * Payment proxy result codes, with success at 0 and the server fault at -99.
 */
namespace LANBENOR.Model
{
    public enum E_PAY_PROXY_ERROR_CODE
    {
        E_PAY_PROXY_SUCC = 0,   //成功
        E_PAY_PROXY_PARAM_ERROR = 1,  //参数错误
        E_PAY_PROXY_SVR_ERROR = -99//服务器异常
    } 
}
