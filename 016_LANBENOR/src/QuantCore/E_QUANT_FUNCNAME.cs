/*
 * Function codes: pushclient_verify is 0, and the rest follow implicitly from 1 to 4.
 */
namespace LANBENOR.QuantCore
{
    public enum E_QUANT_FUNCNAME
    { 
        pushclient_verify = 0,
        pushclient_backresult,
        qryback,
        Insertback,
        delback
    }
}
