using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using KDDeviceInformation;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// Listens for the WS-Discovery (April 2005) Hello announcements of devices on UDP multicast 239.255.255.250:3702.
    /// For each device that announces itself, asks it for its serial number and raises OnDeviceDiscoveryEvent with
    /// the device's address and identity. (A plain UDP socket: the WCF announcement service of Mono does not join
    /// the multicast group on an interface that does not list the group yet, so it hears nothing.)
    /// </summary>
    public class DeviceDiscoveryListener
    {
        /// <summary>
        /// Created when the type is first used. Callers share one socket through Singleton.
        /// </summary>
        private static DeviceDiscoveryListener singleton = new DeviceDiscoveryListener();
        public static DeviceDiscoveryListener Singleton { get { return singleton; } }

        private readonly ILog logger;
        private object synchronizer;
        private UdpClient udpClient;
        private string lastMessage;

        public event DeviceDiscoveryHandler OnDeviceDiscoveryEvent;

        private DeviceDiscoveryListener()
        {
            logger = LogManager.GetLogger(typeof(DeviceDiscoveryListener));
            synchronizer = new object();
        }

        /// <summary>
        /// Starts listening to the announcements.
        /// </summary>
        public void Start()
        {
            lock (synchronizer)
            {
                // A second Start closes the previous socket first, so only one socket is ever
                // bound. The lock is reentrant, so calling Stop here does not block.
                if (udpClient != null)
                    Stop();

                udpClient = new UdpClient();
                // Must come before Bind. It lets other listeners on the same machine share the
                // discovery port.
                udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, FunctionDiscoveryUtil.DiscoveryEndPoint.Port));
                udpClient.JoinMulticastGroup(FunctionDiscoveryUtil.DiscoveryEndPoint.Address);
                // The client is passed as state, so each callback ends the receive on the socket
                // it started, even after udpClient is replaced.
                udpClient.BeginReceive(new AsyncCallback(OnReceive), udpClient);
            }
        }

        /// <summary>
        /// Stops listening to the announcements.
        /// </summary>
        public void Stop()
        {
            lock (synchronizer)
            {
                if (udpClient == null)
                    return;

                udpClient.Close();
                udpClient = null;
                logger.Info("Auto Device Discovery server has stopped");
            }
        }

        private void OnReceive(IAsyncResult result)
        {
            UdpClient client = (UdpClient)result.AsyncState;
            IPEndPoint sender = null;
            byte[] message;
            try
            {
                message = client.EndReceive(result, ref sender);
                // The next receive is armed before parsing, so announcements that arrive while
                // this one is handled are still queued.
                client.BeginReceive(new AsyncCallback(OnReceive), client);
            }
            catch (Exception e)
            {
                // After Stop or a restart, the closed socket's pending receive throws. That is
                // logged only while this socket is still the current one.
                if (client == udpClient) // not stopped
                    logger.Error("Auto Device Discovery server stops receiving : " + e.Message);
                return;
            }

            // devices send each announcement several times
            string text = Encoding.UTF8.GetString(message);
            // Only the previous message is compared. A repeat that arrives after another device's
            // announcement is processed again.
            if (text == lastMessage)
                return;
            lastMessage = text;

            foreach (KeyValuePair<string, Uri> endpoint in FunctionDiscoveryUtil.ReadEndpoints(message, "Hello"))
            {
                logger.Info("Hello from urn:uuid:" + endpoint.Key + " at " + endpoint.Value);
                // Identification is a network call to the device, so it runs on the thread pool
                // rather than in the receive callback.
                ThreadPool.QueueUserWorkItem(new WaitCallback(DeviceDiscovered), endpoint.Value.DnsSafeHost);
            }
        }

        /// <summary>
        /// Reads the identity of the device at the address and raises OnDeviceDiscoveryEvent.
        /// </summary>
        private void DeviceDiscovered(object o)
        {
            string address = (string)o;
            try
            {
                get_device_identification_informationResponse deviceInfoResponse;
                using (DeviceInfoController deviceInfoController = new DeviceInfoController(address))
                    deviceInfoResponse = deviceInfoController.GetDeviceIdentificationInformation();
                // A SUCCESS result can still carry no information. Without this check, reading the
                // serial number below would throw.
                if (deviceInfoResponse.information == null)
                {
                    logger.Info("Device " + address + " gave no identification information");
                    return;
                }

                string hostName = "";
                try
                {
                    // If the reverse lookup fails, the host name stays "".
                    hostName = System.Net.Dns.GetHostEntry(address).HostName;
                }
                catch (Exception)
                {
                    // the device has no host name
                }

                DeviceUniqueInfo deviceUniqueInfo = new DeviceUniqueInfo(address, deviceInfoResponse.information.unique_information.serial_number, hostName);
                logger.Info("Device discovered : address " + deviceUniqueInfo.Address + ", serial " + deviceUniqueInfo.SerialID + ", host " + deviceUniqueInfo.HostName);

                // The handler is copied first, so an unsubscribe between the check and the call
                // cannot leave a null delegate to invoke.
                DeviceDiscoveryHandler handler = OnDeviceDiscoveryEvent;
                if (handler != null)
                    handler(deviceUniqueInfo);
            }
            catch (Exception ex)
            {
                // Every failure ends here. An exception escaping a thread pool work item would end
                // the process.
                logger.Error("Device " + address + " discovered but not identified : " + ex.Message);
            }
        }
    }
}
