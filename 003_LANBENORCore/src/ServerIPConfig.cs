/*
 * Three constant HTTP base addresses, each ending in a slash; as consts, their values are compiled
 * into every caller.
 */
namespace LANBENOR.Core
{
    /// <summary>
    /// 服务器列表中没有对应项时所用的 Http 服务器地址
    /// </summary>
    public static class ServerIPConfig
    {
        public const string PsServer = "http://pc-ps.corp.example/";

        public const string PbServer = "http://pc-pb.corp.example/";

        public const string TServer = "http://pc-t.corp.example/";
    }
}
