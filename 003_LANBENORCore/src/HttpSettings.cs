/*
 * Lazily resolves the default HTTP server address from the loaded server config and falls back to
 * a fixed address when none is found.
 */
using System.Linq;

namespace LANBENOR.Core 
{
    public static class HttpSettings
    {
        private static string _defaultHttpIPAddress;

        public static string DEFAULT_HTTP_IPADDRESS
        {
            get
            {
                // The first server whose Enever equals "Product" wins. Once a non-blank value is
                // cached it is kept for the life of the process, even if the server config loads
                // later.
                if (string.IsNullOrWhiteSpace(_defaultHttpIPAddress))
                {
                    var sever = LANBENOR.Utility.Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(x=>x.Enever == "Product");
                    if (sever != null)
                        _defaultHttpIPAddress = sever.Address;
                    else
                        _defaultHttpIPAddress = "https://server.example/tradeserver";
                }

                return _defaultHttpIPAddress;
            }
        }
    }
}
