using System;
using System.Collections.Generic;
using System.ServiceModel.Discovery;
using System.Xml;
using NordeTia.FunctionDiscoveryNet;
using log4net;

namespace NordeTia.FunctionDiscoveryNet
{
    /// <summary>
    /// Properties of a WSD print device (PnP-X): its WSD port name and its IP address.
    /// </summary>
    public class WSDPrintDeviceProperty
    {
        public WSDPrintDeviceProperty(string portName, string ipAddress)
        {
            PortName = portName;
            IpAddress = ipAddress;
        }

        public string PortName { get; private set; }

        public string IpAddress { get; private set; }
    }
}

namespace NordeTia
{
    /// <summary>
    /// Enumerates the WSD print devices (what Windows Function Discovery gives for the PnP-X print devices)
    /// by a WS-Discovery probe for print devices. A device is keyed by its WSD port name "WSD-" + the uuid
    /// of its endpoint reference.
    /// </summary>
    public static class FunctionDiscoveryUtil
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(FunctionDiscoveryUtil));

        private static readonly XmlQualifiedName PrintDeviceType = new XmlQualifiedName("PrintDeviceType", "http://schemas.microsoft.com/windows/2006/08/wdp/print");
        private static readonly TimeSpan ProbeDuration = TimeSpan.FromSeconds(3);

        private static object synchronizer = new object();
        private static Dictionary<String, WSDPrintDeviceProperty> wsdPrintDevices;

        /// <summary>
        /// Probes the network for the WSD print devices and keeps the list.
        /// </summary>
        public static void RefreshWSDPrintDeviceEnumeration()
        {
            Dictionary<String, WSDPrintDeviceProperty> devices = new Dictionary<String, WSDPrintDeviceProperty>();
            try
            {
                DiscoveryClient discoveryClient = new DiscoveryClient(new UdpDiscoveryEndpoint(DiscoveryVersion.WSDiscoveryApril2005));
                FindCriteria criteria = new FindCriteria();
                criteria.ContractTypeNames.Add(PrintDeviceType);
                criteria.Duration = ProbeDuration;

                FindResponse response = discoveryClient.Find(criteria);
                discoveryClient.Close();

                foreach (EndpointDiscoveryMetadata metadata in response.Endpoints)
                {
                    string portName = "WSD-" + GetUuid(metadata.Address.Uri);
                    foreach (Uri xAddr in metadata.ListenUris)
                    {
                        devices[portName] = new WSDPrintDeviceProperty(portName, xAddr.DnsSafeHost);
                        logger.Info("WSD print device " + portName + " : " + xAddr.DnsSafeHost);
                        break;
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
            lock (synchronizer)
            {
                if (wsdPrintDevices != null)
                    return wsdPrintDevices;
            }

            RefreshWSDPrintDeviceEnumeration();
            lock (synchronizer)
            {
                return wsdPrintDevices;
            }
        }

        private static string GetUuid(Uri address)
        {
            string s = address.OriginalString;
            if (s.StartsWith("urn:uuid:", StringComparison.OrdinalIgnoreCase))
                return s.Substring("urn:uuid:".Length);
            if (s.StartsWith("uuid:", StringComparison.OrdinalIgnoreCase))
                return s.Substring("uuid:".Length);
            return s;
        }
    }
}
