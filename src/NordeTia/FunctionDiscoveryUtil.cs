using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using NordeTia.FunctionDiscoveryNet;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// Enumerates the WSD print devices (what Windows Function Discovery gives for the PnP-X print devices)
    /// by a WS-Discovery (April 2005) probe for print devices on UDP multicast 239.255.255.250:3702.
    /// A device is keyed by its WSD port name "WSD-" + the uuid of its endpoint reference.
    /// The messages are read and written as plain XML over UDP: the WCF discovery client of Mono
    /// sends its probes on a socket connected to the multicast address, so it never gets the answers.
    /// </summary>
    public static class FunctionDiscoveryUtil
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(FunctionDiscoveryUtil));

        /// <summary>
        /// The WS-Discovery multicast group and port. It is internal so other discovery code can
        /// reuse it.
        /// </summary>
        internal static readonly IPEndPoint DiscoveryEndPoint = new IPEndPoint(IPAddress.Parse("239.255.255.250"), 3702);
        private static readonly XNamespace wsd = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
        private static readonly XNamespace wsa = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        /// <summary>
        /// The only format item is {0}, which gets a new Guid per probe. Any literal brace added
        /// here must be doubled, or String.Format throws. d:Types limits answers to print devices.
        /// </summary>
        private const string ProbeMessage = "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\" "
            + "xmlns:d=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\" xmlns:wprt=\"http://schemas.microsoft.com/windows/2006/08/wdp/print\"><s:Header>"
            + "<a:Action>http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</a:Action><a:MessageID>urn:uuid:{0}</a:MessageID>"
            + "<a:To>urn:schemas-xmlsoap-org:ws:2005:04:discovery</a:To></s:Header><s:Body><d:Probe><d:Types>wprt:PrintDeviceType</d:Types></d:Probe></s:Body></s:Envelope>";
        /// <summary>
        /// Answers are collected for 3 seconds after the single probe.
        /// </summary>
        private static readonly TimeSpan ProbeDuration = TimeSpan.FromSeconds(3);

        private static object synchronizer = new object();
        /// <summary>
        /// Null until the first enumeration. It is replaced as a whole under synchronizer and never
        /// filled in place.
        /// </summary>
        private static Dictionary<String, WSDPrintDeviceProperty> wsdPrintDevices;

        /// <summary>
        /// Probes the network for the WSD print devices and keeps the list.
        /// </summary>
        public static void RefreshWSDPrintDeviceEnumeration()
        {
            // Built locally and published at the end, so a failure partway still publishes
            // whatever was found, possibly nothing.
            Dictionary<String, WSDPrintDeviceProperty> devices = new Dictionary<String, WSDPrintDeviceProperty>();
            try
            {
                // Bound to an ephemeral port and never connected, so unicast ProbeMatch replies to
                // that port are received.
                using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                {
                    byte[] probe = Encoding.UTF8.GetBytes(String.Format(ProbeMessage, Guid.NewGuid()));
                    client.Send(probe, probe.Length, DiscoveryEndPoint);

                    DateTime end = DateTime.UtcNow + ProbeDuration;
                    while (DateTime.UtcNow < end)
                    {
                        // The timeout is the time left. Math.Max keeps it at least 1 because 0
                        // means wait forever. For example, 3000 ms total and 2999.6 ms gone gives
                        // 0 after the cast, so 1 is used.
                        client.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.UtcNow).TotalMilliseconds);
                        IPEndPoint sender = null;
                        byte[] answer;
                        try
                        {
                            answer = client.Receive(ref sender);
                        }
                        catch (SocketException)
                        {
                            // A receive timeout throws SocketException, which ends collection.
                            break; // no more answers
                        }

                        // A datagram that is not XML yields no endpoints and the loop keeps
                        // listening.
                        foreach (KeyValuePair<string, Uri> endpoint in ReadEndpoints(answer, "ProbeMatch"))
                        {
                            string portName = "WSD-" + endpoint.Key;
                            // Repeated answers from one device overwrite each other. DnsSafeHost
                            // drops the brackets of an IPv6 host.
                            devices[portName] = new WSDPrintDeviceProperty(portName, endpoint.Value.DnsSafeHost);
                            logger.Info("WSD print device " + portName + " : " + endpoint.Value.DnsSafeHost);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("WSD print device enumeration failed : " + e.Message);
            }

            lock (synchronizer)
            {
                wsdPrintDevices = devices;
            }
        }

        /// <summary>
        /// Returns the WSD print devices by WSD port name (enumerates them the first time).
        /// </summary>
        public static Dictionary<String, WSDPrintDeviceProperty> GetAllWSDPrintDevices()
        {
            // The lock is not held during the probe, so two first callers may both enumerate. The
            // last one to finish wins.
            lock (synchronizer)
            {
                if (wsdPrintDevices != null)
                    return wsdPrintDevices;
            }

            // This always assigns wsdPrintDevices, so the second read is never null.
            RefreshWSDPrintDeviceEnumeration();
            lock (synchronizer)
            {
                return wsdPrintDevices;
            }
        }

        /// <summary>
        /// Reads the endpoints a WS-Discovery message tells of (in its Hello or ProbeMatch elements):
        /// the uuid of each endpoint reference with its first transport address (XAddrs).
        /// </summary>
        internal static List<KeyValuePair<string, Uri>> ReadEndpoints(byte[] message, string element)
        {
            List<KeyValuePair<string, Uri>> endpoints = new List<KeyValuePair<string, Uri>>();
            try
            {
                // Matches elements at any depth. The datagram is read as UTF-8.
                foreach (XElement e in XDocument.Parse(Encoding.UTF8.GetString(message)).Descendants(wsd + element))
                {
                    // The first wsa:Address inside the element is the endpoint reference.
                    XElement address = e.Descendants(wsa + "Address").FirstOrDefault();
                    // XAddrs is a space-separated list. If it is missing, the list is empty and
                    // the endpoint is skipped.
                    string[] xAddrs = ((string)e.Element(wsd + "XAddrs") ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    Uri xAddr;
                    // Only the first XAddr is tried. If it is not an absolute URI, the endpoint is
                    // dropped.
                    if (address != null && xAddrs.Length > 0 && Uri.TryCreate(xAddrs[0], UriKind.Absolute, out xAddr))
                        endpoints.Add(new KeyValuePair<string, Uri>(GetUuid(address.Value.Trim()), xAddr));
                }
            }
            catch (XmlException e)
            {
                // Only malformed XML is treated this way. Other exceptions reach the caller.
                logger.Debug("Not a WS-Discovery message : " + e.Message);
            }
            return endpoints;
        }

        /// <summary>
        /// For example, "urn:uuid:1234" and "uuid:1234" both give "1234", and the port name becomes
        /// "WSD-1234". Prefixes match case-insensitively, and other strings are returned unchanged.
        /// </summary>
        private static string GetUuid(string s)
        {
            if (s.StartsWith("urn:uuid:", StringComparison.OrdinalIgnoreCase))
                return s.Substring("urn:uuid:".Length);
            if (s.StartsWith("uuid:", StringComparison.OrdinalIgnoreCase))
                return s.Substring("uuid:".Length);
            return s;
        }
    }
}
