using System;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using System.Threading;
using KDDeviceInformation;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// Listens for the WS-Discovery Hello announcements of devices. For each device that announces itself,
    /// asks it for its serial number and raises OnDeviceDiscoveryEvent with the device's address and identity.
    /// </summary>
    public class DeviceDiscoveryListener
    {
        private static DeviceDiscoveryListener singleton = new DeviceDiscoveryListener();
        public static DeviceDiscoveryListener Singleton { get { return singleton; } }

        private readonly ILog logger;
        private object synchronizer;
        private ServiceHost announcementHost;

        public event DeviceDiscoveryHandler OnDeviceDiscoveryEvent;

        private DeviceDiscoveryListener()
        {
            logger = LogManager.GetLogger(typeof(DeviceDiscoveryListener));
            synchronizer = new object();
        }

        /// <summary>
        /// Starts listening to the announcements (UDP multicast, WS-Discovery April 2005).
        /// </summary>
        public void Start()
        {
            lock (synchronizer)
            {
                if (announcementHost != null)
                    Stop();

                AnnouncementService announcementService = new AnnouncementService();
                announcementService.OnlineAnnouncementReceived += new EventHandler<AnnouncementEventArgs>(OnOnlineAnnouncementReceived);

                announcementHost = new ServiceHost(announcementService);
                announcementHost.AddServiceEndpoint(new UdpAnnouncementEndpoint(DiscoveryVersion.WSDiscoveryApril2005));
                announcementHost.Open();
            }
        }

        /// <summary>
        /// Stops listening to the announcements.
        /// </summary>
        public void Stop()
        {
            lock (synchronizer)
            {
                if (announcementHost == null)
                    return;

                try
                {
                    announcementHost.Close();
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    announcementHost.Abort();
                }
                announcementHost = null;
                logger.Info("Auto Device Discovery server has stopped");
            }
        }

        private void OnOnlineAnnouncementReceived(object sender, AnnouncementEventArgs e)
        {
            foreach (Uri xAddr in e.EndpointDiscoveryMetadata.ListenUris)
            {
                logger.Info("Hello from " + e.EndpointDiscoveryMetadata.Address + " at " + xAddr);
                ThreadPool.QueueUserWorkItem(new WaitCallback(DeviceDiscovered), xAddr.DnsSafeHost);
                break;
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
                DeviceInfoController deviceInfoController = new DeviceInfoController(address);
                get_device_identification_informationResponse deviceInfoResponse = deviceInfoController.GetDeviceIdentificationInformation();
                if (deviceInfoResponse.information == null)
                {
                    logger.Info("Device " + address + " gave no identification information");
                    return;
                }

                string hostName = "";
                try
                {
                    hostName = System.Net.Dns.GetHostEntry(address).HostName;
                }
                catch (Exception)
                {
                    // the device has no host name
                }

                DeviceUniqueInfo deviceUniqueInfo = new DeviceUniqueInfo(address, deviceInfoResponse.information.unique_information.serial_number, hostName);
                logger.Info("Device discovered : address " + deviceUniqueInfo.Address + ", serial " + deviceUniqueInfo.SerialID + ", host " + deviceUniqueInfo.HostName);

                DeviceDiscoveryHandler handler = OnDeviceDiscoveryEvent;
                if (handler != null)
                    handler(deviceUniqueInfo);
            }
            catch (Exception ex)
            {
                logger.Error("Device " + address + " discovered but not identified : " + ex.Message);
            }
        }
    }
}
