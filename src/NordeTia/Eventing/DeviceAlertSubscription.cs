/*
 * Builds a device alert subscription. It fills a DeviceAlertSubscribeInfo with the endpoint
 * address, port and event filter, creates a Subscriber for the prefix of that address and port,
 * and tags both the subscription and its info with one new GUID as message ID.
 */
using System;
using NordeTia.Common;

namespace NordeTia.Eventing
{
    class DeviceAlertSubscription : Subscription
    {
        public DeviceAlertSubscription(EventingType type, string address, string port)
            : base(type)
        {
            subscribeInfo = new DeviceAlertSubscribeInfo();
            subscribeInfo.EndpointAddress = address;
            subscribeInfo.EndpointPort = port;
            subscribeInfo.Filter = "http://www.printer-vendor.example/ws/device-wsdl/status/device_status/device_alert_informationEvent";

            // The info must be filled before this line, since the prefix is read back from it.
            subscriber = new Subscriber(NordeTia.ServiceClientFactory.GetPrefix(GetSubscriptionInfo().EndpointAddress, GetSubscriptionInfo().EndpointPort));

            MessageID = Guid.NewGuid().ToString();
            GetSubscriptionInfo().MessageID = MessageID;

        }

        public override AbstractWSEventingSubscriptionInfo GetSubscriptionInfo()
        {
            return subscribeInfo;
        }


    }
}
