using System;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// A printing device (by its address: an IP address or host name for network devices, the USB port for USB devices).
    /// Printers of the same device share one Device object, counted by ReferenceCount.
    /// </summary>
    public class Device : IDisposable
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(Device));

        protected string deviceAddress;

        protected Device()
        {
        }

        /// <summary>
        /// Creates a device and adds it to the device cache.
        /// </summary>
        /// <param name="_deviceAddress">Address of the device</param>
        public Device(string _deviceAddress)
        {
            deviceAddress = _deviceAddress;
            PrinterName = string.Empty;
            SerialID = string.Empty;
            ReferenceCount = 0;

            DeviceManager.Singleton.AddDeviceToCache(this);
        }

        public string DeviceAddress
        {
            get { return deviceAddress; }
        }

        /// <summary>
        /// Name of the printer (driver) of the device
        /// </summary>
        public string PrinterName { get; set; }

        /// <summary>
        /// Serial number of the device
        /// </summary>
        public string SerialID { get; set; }

        /// <summary>
        /// Number of printers that use this device
        /// </summary>
        public int ReferenceCount { get; set; }

        /// <summary>
        /// Removes the device from the cache when no printer uses it any more.
        /// </summary>
        public virtual void Dispose()
        {
            if (ReferenceCount <= 0)
            {
                DeviceManager.Singleton.DeleteDeviceFromCache(deviceAddress);
            }
            else
            {
                logger.Debug("Device (" + deviceAddress + ") Reference Count : " + ReferenceCount.ToString());
            }
        }
    }
}
