/*
 * Picks an IPv4 address for this machine by walking the network interfaces in the order the system
 * returns them.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GarraRex.util
{
    public static class IpManager
    {
        //本机正在使用的IPv4地址: 第一个已连接的非回环网卡; 没有则 127.0.0.1
        public static string GetLocalUsedIP()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Interfaces that are down or loopback are skipped, and an interface holding only
                // IPv6 addresses is passed over.
                if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork) return ip.Address.ToString();
                }
            }
            return "127.0.0.1";
        }
    }
}
