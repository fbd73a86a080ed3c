using System;
using System.Collections.Generic;
using NordeTia.Eventing;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// Manager for Device: keeps the devices and their device alert subscriptions
    /// (the live ones are saved in the registry through RegistryController).
    /// </summary>
    public class DeviceManager
    {
        /// <summary>
        /// Each value name under this key is a device address and each value is the identifier of
        /// that device's alert subscription.
        /// </summary>
        private const string DEVICE_ALERT_SUBSCRIPTION_KEY = "SOFTWARE\\Jalrovik\\NordeTia\\DeviceAlertSubscription";

        private readonly ILog logger;

        /// <summary>
        /// Created lazily under singletonLock by Singleton. The constructor is private, so this is
        /// the only instance.
        /// </summary>
        private static DeviceManager singleton;
        private static readonly object singletonLock = new object();
        private Dictionary<string, Device> deviceCache;
        private RegistryController registryController;

        private DeviceManager()
        {
            this.logger = LogManager.GetLogger(typeof(DeviceManager));

            deviceCache = new Dictionary<string, Device>();
            registryController = new RegistryController();
        }

        /// <summary>
        /// Singleton for Device Manager.
        /// </summary>
        public static DeviceManager Singleton
        {
            get
            {
                lock (singletonLock)
                {
                    // Checked inside the lock, so two threads racing on first access still create
                    // only one DeviceManager.
                    if (singleton == null)
                        singleton = new DeviceManager();
                }
                return singleton;
            }
        }

        public void AddDeviceToCache(Device _device)
        {
            logger.Debug("Device : " + _device.DeviceAddress + " is added to cache");

            lock (deviceCache)
            {
                // The indexer replaces a device already cached under the same address instead of
                // throwing on the duplicate key.
                deviceCache[_device.DeviceAddress] = _device;
            }
        }

        /// <summary>
        /// Returns null when no device is cached under the address.
        /// </summary>
        public Device GetDeviceFromCache(string _deviceAddress)
        {
            lock (deviceCache)
            {
                if (deviceCache.ContainsKey(_deviceAddress))
                    return deviceCache[_deviceAddress];
            }
            return null;
        }

        public void DeleteDeviceFromCache(string _deviceAddress)
        {
            logger.Debug("Device : " + _deviceAddress + " removing from cache");

            lock (deviceCache)
            {
                // Remove returns false for an unknown address, so deleting a missing device only
                // logs the attempt.
                if (deviceCache.Remove(_deviceAddress))
                    logger.Debug("Device : " + _deviceAddress + " is removed from cache");
            }
        }

        /// <summary>
        /// Unsubscribes all network devices from device alert.
        /// </summary>
        public void UnsubscribeAllDeviceFromDeviceAlert()
        {
            logger.Info(">> UnsubscribeAllDeviceFromDeviceAlert");

            List<Device> devices;
            lock (deviceCache)
            {
                // The snapshot is taken under the lock so the unsubscribe calls below run without
                // holding it, while the cache may change meanwhile.
                devices = new List<Device>(deviceCache.Values);
            }

            foreach (Device device in devices)
            {
                NetworkDevice networkDevice = device as NetworkDevice;
                // Only network devices carry a device alert subscription. Other device types are
                // skipped.
                if (networkDevice != null && networkDevice.IsSubscribedToDeviceAlert)
                {
                    try
                    {
                        networkDevice.UnsubscribeFromDeviceAlert();
                    }
                    catch (Exception e)
                    {
                        // A failing device is logged and the loop goes on with the rest.
                        logger.Error(e.ToString());
                    }
                }
            }

            logger.Info("<< UnsubscribeAllDeviceFromDeviceAlert");
        }

        /// <summary>
        /// Ends the device alert subscriptions that a previous run of the service left on the devices
        /// (saved in the registry) and forgets them.
        /// </summary>
        public void UnsubscribeAllDeviceAlertSubscriptionFromRegistry()
        {
            logger.Info(">> UnsubscribeAllDeviceAlertSubscriptionFromRegistry");

            // Stays empty when the key does not exist, so with nothing saved the loop does
            // nothing.
            string[] addresses = new string[0];
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(DEVICE_ALERT_SUBSCRIPTION_KEY))
            {
                if (key != null)
                    addresses = key.GetValueNames();
            }

            foreach (string address in addresses)
            {
                string identifier = registryController.GetSubscribedInfo(address, DEVICE_ALERT_SUBSCRIPTION_KEY);
                // A null or empty identifier skips the network call, but the entry is still
                // deleted below.
                if (!string.IsNullOrEmpty(identifier))
                {
                    try
                    {
                        // Only the identifier is stored, so the manager address is rebuilt as the
                        // device prefix plus the device alert event source path.
                        Subscriber subscriber = new Subscriber(ServiceClientFactory.GetPrefix(address, "9090"));
                        subscriber.SubscriptionManager = subscriber.Prefix + new DeviceAlertSubscribeInfo().EventSourcePath;
                        subscriber.Identifier = identifier;
                        subscriber.Unsubscribe();
                        logger.Info("Unsubscribed device alert subscription " + identifier + " of " + address);
                    }
                    catch (Exception e)
                    {
                        logger.Info("Cannot unsubscribe device alert subscription " + identifier + " of " + address + " : " + e.Message);
                    }
                }
                // Runs whether or not the unsubscribe succeeded, so each saved entry is tried at
                // most once.
                registryController.DeleteSubscribedInfo(address, DEVICE_ALERT_SUBSCRIPTION_KEY);
            }

            logger.Info("<< UnsubscribeAllDeviceAlertSubscriptionFromRegistry");
        }

        internal void SaveDeviceAlertSubscription(string _deviceAddress, string identifier)
        {
            registryController.SaveSubscribedInfo(_deviceAddress, identifier, DEVICE_ALERT_SUBSCRIPTION_KEY);
        }

        internal void DeleteDeviceAlertSubscription(string _deviceAddress)
        {
            registryController.DeleteSubscribedInfo(_deviceAddress, DEVICE_ALERT_SUBSCRIPTION_KEY);
        }
    }
}
