namespace LANBENOR.RDP
{
    /// <summary>
    /// Member names are lower case, so ToString() yields lower-case text such as "heartbeat".
    /// </summary>
    public enum RDPQuestFuncNameEnum
    {
        login,
        flush,
        help,
        status,
        clientkey,
        heartbeat,
    }
}
