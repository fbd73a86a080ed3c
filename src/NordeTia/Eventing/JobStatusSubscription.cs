/*
 * Builds a job status subscription. A JobStatusSubscriptionInfo is created with the filter ID from
 * CommonUtil and given the endpoint address, port and event filter. A Subscriber is then created
 * for that address and port's prefix, and one new GUID becomes the message ID of both the
 * subscription and its info.
 */
using System;
using NordeTia.Common;

namespace NordeTia.Eventing
{
    class JobStatusSubscription : Subscription
    {
        public JobStatusSubscription(EventingType type, string address, string port)
            : base(type)
        {
            subscribeInfo = new JobStatusSubscriptionInfo(CommonUtil.GetJobStatusFilterID());
            subscribeInfo.EndpointAddress = address;
            subscribeInfo.EndpointPort = port;
            subscribeInfo.Filter = "http://www.printer-vendor.example/ws/device-wsdl/job/job_management/job_status_informationEvent";

            // The address and port must be set first, because the prefix is read back from the
            // info.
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
