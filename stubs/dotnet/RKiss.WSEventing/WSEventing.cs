// Stands in for the outside WS-Eventing library (namespace WSEventing) that no package registry serves:
// the WS-Eventing (2004/08) names used by the RKiss.WSEventing stand-in.
namespace WSEventing
{
    public static class WSEventingConstants
    {
        public const string Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing";
        public const string PushDeliveryMode = Namespace + "/DeliveryModes/Push";

        public const string SubscribeAction = Namespace + "/Subscribe";
        public const string RenewAction = Namespace + "/Renew";
        public const string GetStatusAction = Namespace + "/GetStatus";
        public const string UnsubscribeAction = Namespace + "/Unsubscribe";

        public const string AddressingNamespace = "http://www.w3.org/2005/08/addressing";
    }
}
