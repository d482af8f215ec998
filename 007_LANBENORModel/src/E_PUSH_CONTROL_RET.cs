/*
 * Push-control results: 0 is success and errors count up from 1000.
 */
namespace LANBENOR.Model
{
    public enum E_PUSH_CONTROL_RET
    {
        E_PCR_SUCCESS = 0,
        E_PCR_EXCEPTION = 1000, //服务器异常
        E_PCR_TOO_FREQUENT = 1001 //频次限制
    }
}
