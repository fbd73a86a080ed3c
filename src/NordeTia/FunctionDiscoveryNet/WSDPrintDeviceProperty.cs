namespace NordeTia.FunctionDiscoveryNet
{
    /// <summary>
    /// Properties of a WSD print device (PnP-X): its WSD port name and its IP address.
    /// </summary>
    public class WSDPrintDeviceProperty
    {
        /// <summary>
        /// Both values are fixed at construction. FunctionDiscoveryUtil builds PortName as "WSD-"
        /// plus the endpoint uuid.
        /// </summary>
        public WSDPrintDeviceProperty(string portName, string ipAddress)
        {
            PortName = portName;
            IpAddress = ipAddress;
        }

        public string PortName { get; private set; }

        public string IpAddress { get; private set; }
    }
}
