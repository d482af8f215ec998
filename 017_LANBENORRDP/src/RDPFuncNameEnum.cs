namespace LANBENOR.RDP
{
    /// <summary>
    /// 远程协助中转包的方法名（ProtocolTarsUniPacket.FuncName 为成员名的文字）
    /// </summary>
    public enum RDPFuncNameEnum
    {
        SinglePkgRequest,
        HeartBeatRequest,
    }
}
