using System;

namespace NordeTia
{
    /// <summary>
    /// A device alert subscription could not be created, found or made on the device.
    /// </summary>
    public class DeviceAlertSubscriptionException : Exception
    {
        public DeviceAlertSubscriptionException(string message) : base(message) { }
    }
}
