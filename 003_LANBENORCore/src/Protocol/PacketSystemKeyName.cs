/*
 * Context key names sent with every request. Each value equals its constant's name. Like
 * HttpCmdHelper's TerminalNo, they are string keys of a packet's Context map.
 */
namespace LANBENOR.Core.Protocol
{
    /// <summary>Context keys that every request carries (device, session and remote-assist fields).</summary>
    public static class PacketSystemKeyName
    {
        public const string MacAddress = "MacAddress";
        public const string Token = "Token";
        public const string Role = "Role";
        public const string CustomerCode = "CustomerCode";
        public const string ServerCode = "ServerCode";
        public const string AccountID = "AccountID";
        public const string Username = "Username";
        public const string Status = "Status";
        public const string ClientKey = "ClientKey";
        public const string IpAddress = "IpAddress";
        public const string IpPort = "IpPort";
    }
}
