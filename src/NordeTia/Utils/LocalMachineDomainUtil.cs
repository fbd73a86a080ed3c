using NordeTia.MessageBroker;
using log4net;
using System;
using System.Net;
using System.Net.Sockets;

namespace NordeTia.Utils
{
    /// <summary>
    /// Chooses the address that the network hosts bind to and that client addresses are compared
    /// against.
    /// </summary>
    public class LocalMachineDomainUtil
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(LocalMachineDomainUtil));

        public static string GetLocalHostAddress()
        {
            string IPv4LinkLocal = "169.254"; // if ipaddress.ToString() starts with this, it is link local
            string IPv6LinkLocal = "fe80::";

            string sIP = "";
            String HostName = Dns.GetHostName(); // Retrive the Name of local machine
            string sLinkLocalAddress = "";

            try
            {
                IPHostEntry ip = Dns.GetHostEntry(HostName);

                foreach (IPAddress address in ip.AddressList)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (address.ToString().StartsWith(IPv4LinkLocal) || IPAddress.IsLoopback(address))
                        {
                            continue; // this is link local address, skip
                        }
                        else
                        {
                            sIP = address.ToString(); // Get Host IP Address that is used to resolve DNS Name
                            break;
                        }
                    }
                }
                // IPv6 is searched only when no usable IPv4 address was found.
                if (sIP.Length == 0)
                {
                    foreach (IPAddress address in ip.AddressList)
                    {
                        if (address.AddressFamily == AddressFamily.InterNetworkV6 && !IPAddress.IsLoopback(address))
                        {
                            if (address.ToString().StartsWith(IPv6LinkLocal))
                            {
                                // this is local link address, skip but keep it as the last seen local link address
                                string[] stripped = address.ToString().Split('%');
                                // The zone index after '%' is dropped and brackets are added so
                                // the value can be used as the host part of a URL.
                                sLinkLocalAddress = "[" + stripped[0] + "]";
                                continue;
                            }
                            else
                            {
                                string[] stripped = address.ToString().Split('%');
                                sIP = "[" + stripped[0] + "]";
                                break; // found an IPv6 not link local, use it
                            }
                        }
                    }

                    // Only Link Local address has been found
                    // Use the local link address as last resort
                    if (sLinkLocalAddress.Length > 0 && sIP.Length == 0)
                    {
                        sIP = sLinkLocalAddress;
                    }
                }
            }
            catch (Exception ex)
            {
                // A lookup failure is logged and falls through to the host-name fallback below.
                logger.Error("Cannot get host address for hostname " + HostName + ". Exception : " + ex.ToString());
            }

            if (sIP.Length == 0)
            {
                // no address found, use host name
                sIP = HostName;
            }

            return sIP;
        }

        public static bool IsClientAddress(string ipAddress)
        {
            if (ipAddress != String.Empty
                && ipAddress != null
                && ipAddress != ""
                && ipAddress != "0"
                && ipAddress != "0.0.0.0"
                && ipAddress != "localhost"
                && ipAddress != GetLocalHostAddress())
            {
                logger.Debug("IsClientAddress(): IP Address (" + ipAddress + ") is a print client address");
                return true;
            }
            else
            {
                logger.Debug("IsClientAddress: IP Address (" + ipAddress + ") is the host address");
                return false;
            }
        }
    }
}
