/*
 * Represents a network-attached device on top of Device. It adds a read of the device's serial
 * number, a reachability ping, and the lifecycle of one device-alert eventing subscription.
 * SubscribeToDeviceAlert creates or looks up a Subscription through SubscriptionManager, remembers
 * its message ID, and subscribes it to DeviceAlertListener's event sink;
 * UnsubscribeFromDeviceAlert releases it. The message ID, the subscribed flag and the expiry are
 * the state these methods share. Dispose unsubscribes once ReferenceCount, as left by
 * base.Dispose, is zero or below.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Printing;
using KDDeviceInformation;
using NordeTia.Common;
using NordeTia.Eventing;
using log4net;
using RKiss.WSEventing;

namespace NordeTia
{
    /// <summary>
    /// This class inherit from Device Class and encapsulates data that pertain to network devices.
    /// </summary>
    public class NetworkDevice : Device
    {
        private readonly ILog logger;
        /// <summary>
        /// Holds the expiry taken from the subscription status after a successful subscribe; until
        /// then it holds an Expires built from the default DateTime value.
        /// </summary>
        private Expires deviceAlertSubscriptionExpiry;                       

        protected NetworkDevice ()
        {
        }

        /// <summary>
        /// Constructor for NetworkDevice. Creates a network device.
        /// </summary>
        /// <param name="_deviceAddress">IPAddress of the device</param>
        public NetworkDevice(string _deviceAddress): base(_deviceAddress)
        {
            this.logger = LogManager.GetLogger(typeof(NetworkDevice));

            // Starts with no subscription, so the first SubscribeToDeviceAlert creates a new
            // Subscription instead of looking one up.
            this.IsSubscribedToDeviceAlert = false;
            this.DeviceAlertSubscriptionMessageID = string.Empty;
            this.deviceAlertSubscriptionExpiry = new Expires(new DateTime());
        }                

        /// <summary>
        /// Indicate if the device is subscribed to device alert
        /// </summary>
        public bool IsSubscribedToDeviceAlert { get; set; }

        /// <summary>
        /// Subscription message id of the device alert subscription
        /// </summary>
        public string DeviceAlertSubscriptionMessageID { get; set; }

        /// <summary>
        /// Expiration of the device alert subscription
        /// </summary>
        public Expires DeviceAlertSubscriptionExpiry
        {
            get { return deviceAlertSubscriptionExpiry; }
        }

        /// <summary>
        /// Gets Serial ID of the device using GetDeviceIdentificationInformation DCAP API.
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        public string GetSerialIDFromDevice(string printerName)
        {
            logger.Info(">> ===== GetSerialIDFromDevice =====");
            logger.Info("IPAddress: (" + deviceAddress + ")");
            logger.Info("PrinterName: (" + printerName + ")");

            // The serial is only requested while the Windows print queue for printerName reports
            // online; an offline queue skips the device call and the method returns an empty
            // string.
            PrintQueue _printQueue = PortUtil.GetPrintQueue(printerName);
            if (!_printQueue.IsOffline)
            {
                try
                {
                    get_device_identification_informationResponse deviceInfoResponse;
                    // The controller is disposed right after the single identification request.
                    using (DeviceInfoController deviceInfoCtrl = new DeviceInfoController(deviceAddress))
                        deviceInfoResponse = deviceInfoCtrl.GetDeviceIdentificationInformation();
                    // A null information block falls through to the empty-string return. An
                    // exception from the request or from reading the nested fields is logged and
                    // also ends in an empty string.
                    if (deviceInfoResponse.information != null)
                        return deviceInfoResponse.information.unique_information.serial_number;
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                }
            }
            else
            {
                logger.Info(String.Format("Device with IPAddress({0}) isOffline: ({1})"
                            , deviceAddress
                            , _printQueue.IsOffline));

                logger.Info("Skipping GetDeviceIdentificationInformation()");
            }

            // Reached only when no serial was returned, so this closing log line is absent on
            // success.
            logger.Info(">> ===== GetSerialIDFromDevice =====");

            return string.Empty;
        }
        
        /// <summary>
        /// Subscribes the device to device alert
        /// </summary>
        public void SubscribeToDeviceAlert()
        {
            logger.Info(">> SubscribeDeviceToDeviceAlert. Device (" + deviceAddress + ")");

            try
            {
                Subscription subscription = null;
                // An empty message ID means no subscription is held yet; otherwise the stored ID
                // is used to fetch the existing Subscription from SubscriptionManager.
                if (this.DeviceAlertSubscriptionMessageID == String.Empty)         //Create a new subscription
                {
                    logger.Debug("Device alert message id is empty");
                    // A null result throws DeviceAlertSubscriptionException, which the catch below
                    // turns into a cleared ID and a rethrow.
                    subscription = SubscriptionManager.GetInstance().CreateSubscription(EventingType.DEVICE_ALERT, deviceAddress, "9090");
                    if (subscription == null)
                        throw new DeviceAlertSubscriptionException("Cannot create device alert subscription");
                    ((DeviceAlertSubscribeInfo)subscription.GetSubscriptionInfo()).Error = true;
                    ((DeviceAlertSubscribeInfo)subscription.GetSubscriptionInfo()).Normal = true;
                    ((DeviceAlertSubscribeInfo)subscription.GetSubscriptionInfo()).Warning = true;

                    // Storing the ID makes later calls reuse this Subscription, with its Error,
                    // Normal and Warning flags already switched on.
                    this.DeviceAlertSubscriptionMessageID = subscription.MessageID;
                }
                else                                                            //Device Alert Subscription already exists        
                {
                    logger.Debug("Device alert message id : " + this.DeviceAlertSubscriptionMessageID);
                    subscription = SubscriptionManager.GetInstance().GetSubscription(this.DeviceAlertSubscriptionMessageID);
                    if (subscription == null)
                        throw new DeviceAlertSubscriptionException("Cannot get device alert subscription");
                }

                //Subscribe in device or resubscribe if already expired or previous subscription failed
                if (subscription.GetStatus().Expires == null || this.IsSubscribedToDeviceAlert == false)     
                {
                    // The device is contacted again when the status has no expiry or the last
                    // attempt did not succeed; a successful subscription that has an expiry is
                    // left as it is.
                    logger.Info("Device Alert subscription expired or previous subscription failed! Resubscribing....");

                    System.ServiceModel.EndpointAddress eventSinkEndPoint = DeviceAlertListener.GetInstance().GetEventSinkEndPoint();

                    // The boolean result becomes the subscribed flag directly, so a failed attempt
                    // leaves it false and the next call retries.
                    this.IsSubscribedToDeviceAlert = subscription.Subscribe(eventSinkEndPoint);

                    if (this.IsSubscribedToDeviceAlert)
                    {
                        // The expiry is refreshed only on success.
                        this.deviceAlertSubscriptionExpiry = subscription.GetStatus().Expires;
                        logger.Info("Successfully subscribed to device alert : " + subscription.MessageID);
                    }
                    else
                    {
                        throw new DeviceAlertSubscriptionException("Failed to subscribe device alert event!");
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, including the exceptions thrown above, clears the message ID so the
                // next call creates a fresh subscription instead of reusing this one. The
                // exception then goes back to the caller.
                this.DeviceAlertSubscriptionMessageID = string.Empty;
                throw ex;
            }
            finally
            {
                logger.Info("<< SubscribeDeviceToDeviceAlert");
            }
        }

        /// <summary>
        /// Unsubscribe the device from device alert
        /// </summary>
        public void UnsubscribeFromDeviceAlert()
        {
            logger.Info(">> UnsubscribeDeviceFromDeviceAlert : Device (" + deviceAddress + ")");

            // The device is only contacted when an ID is stored and the subscribed flag is set; a
            // null lookup result is skipped without logging.
            if (DeviceAlertSubscriptionMessageID != String.Empty && IsSubscribedToDeviceAlert)
            {
                Subscription subscription = SubscriptionManager.GetInstance().GetSubscription(DeviceAlertSubscriptionMessageID);
                if (subscription != null)
                    subscription.Unsubscribe();
            }
            else
                logger.Info("No previous subscription");
            
            // The flag is cleared in every case but the message ID is kept. A later
            // SubscribeToDeviceAlert therefore looks up the same Subscription and, seeing the flag
            // false, subscribes it again.
            IsSubscribedToDeviceAlert = false;

            logger.Info("<< UnsubscribeDeviceFromDeviceAlert");
        }
        /// <summary>
        /// Determines whether the ip address is reachable
        /// </summary>
        /// <returns>True if ip is reachable; false otherwise</returns>
        public bool Ping()
        {
            using (Ping ping = new Ping())
            {
                // Sends one ICMP echo with a 10000 ms timeout; any status other than Success,
                // including a timeout, yields false.
                PingReply pingReply = ping.Send(deviceAddress, 10000);
                if (pingReply.Status == IPStatus.Success)
                    return true;
                return false;
            }
        }

        public override void Dispose()
        {
            // ReferenceCount is checked after base.Dispose, so the test below sees whatever value
            // the base leaves.
            base.Dispose();

            //unsubscribe when reference count is 0
            if (ReferenceCount <= 0 && IsSubscribedToDeviceAlert)
            {
                UnsubscribeFromDeviceAlert();
            }
        }
    }
}
