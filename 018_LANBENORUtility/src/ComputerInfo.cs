/*
 * Reads this machine's MAC address once and serves it as hyphen-separated or plain hex text.
 */
using System.Linq;
using System.Net.NetworkInformation;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 本机信息：第一块在用的非回环网卡的 MAC 地址
    /// </summary>
    public static class ComputerInfo
    {
        private static byte[] _mac;

        private static byte[] Mac
        {
            get
            {
                // The lookup runs once per process and is cached, so a network adapter change
                // later is not seen.
                if (_mac == null)
                {
                    // Loopback adapters are excluded. Adapters that are up sort ahead of the rest,
                    // and the sort is stable, so the first one in system order wins within each
                    // group.
                    var nic = NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        .OrderByDescending(n => n.OperationalStatus == OperationalStatus.Up)
                        .FirstOrDefault();
                    // With no adapter, the bytes are empty, and both text forms become "".
                    _mac = nic?.GetPhysicalAddress().GetAddressBytes() ?? new byte[0];
                }
                return _mac;
            }
        }

        /// <summary>
        /// 形如 00-1A-2B-3C-4D-5E
        /// </summary>
        public static string MacAddress
        {
            // Example: bytes 00 1A 2B 3C 4D 5E give "00-1A-2B-3C-4D-5E"; Bin2str_MacAddress gives
            // "001A2B3C4D5E".
            get { return string.Join("-", Mac.Select(b => b.ToString("X2"))); }
        }

        /// <summary>
        /// 字节的十六进制文本，形如 001A2B3C4D5E
        /// </summary>
        public static string Bin2str_MacAddress
        {
            get { return string.Concat(Mac.Select(b => b.ToString("X2"))); }
        }
    }
}
