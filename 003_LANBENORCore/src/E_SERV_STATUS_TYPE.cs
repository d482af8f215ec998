namespace LANBENOR.Core
{
    /// <summary>
    /// 服务调用状态（Response.Code）：0 为成功，其余为错误码
    /// </summary>
    public enum E_SERV_STATUS_TYPE
    {
        SRV_ST_SUCCESS = 0,
    }
}
