using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Samples.WSEventingKM;
using RKiss.WSEventing;
using WSEventing;

namespace NordeTia.Eventing
{
    /// <summary>
    /// Subscriber of one event source (the device at the prefix "http://address:port").
    /// </summary>
    class Subscriber
    {
        private static readonly XNamespace wse = WSEventingConstants.Namespace;
        private static readonly XNamespace wsa = WSEventingConstants.AddressingNamespace;

        private readonly string prefix;

        public Subscriber(string prefix)
        {
            this.prefix = prefix;
        }

        public string Prefix
        {
            get { return prefix; }
        }

        /// <summary>Address of the subscription manager (from the SubscribeResponse)</summary>
        public string SubscriptionManager { get; set; }

        /// <summary>wse:Identifier of the subscription (from the SubscribeResponse)</summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Subscribes notifyTo to the event source at prefix + eventSourcePath.
        /// expires: "" for none, a number of seconds, or an xs:duration / xs:dateTime.
        /// </summary>
        public SubscribeResponse Subscribe(string eventSourcePath, EndpointAddress notifyTo, string expires, XElement filter, string messageID)
        {
            // Push delivery to notifyTo. Expires and the filter are added only when given.
            XElement body = new XElement(wse + "Subscribe",
                new XElement(wse + "Delivery", new XAttribute("Mode", WSEventingConstants.PushDeliveryMode),
                    new XElement(wse + "NotifyTo", new XElement(wsa + "Address", notifyTo.Uri.ToString()))));
            string exp = ToExpires(expires);
            if (exp != null)
                body.Add(new XElement(wse + "Expires", exp));
            if (filter != null)
                body.Add(filter);

            string eventSource = prefix + eventSourcePath;
            XElement response = Request(eventSource, WSEventingConstants.SubscribeAction, body, null, messageID);

            SubscribeResponse result = new SubscribeResponse();
            XElement manager = response.Element(wse + "SubscriptionManager");
            // Address is matched by local name, so any WS-Addressing namespace in the reply is
            // accepted.
            XElement address = manager == null ? null : manager.Elements().FirstOrDefault(e => e.Name.LocalName == "Address");
            // Without a manager address, the event source itself serves as the subscription
            // manager.
            result.SubscriptionManager = address == null ? eventSource : address.Value.Trim();
            // Searched at any depth, since the identifier may be nested under SubscriptionManager.
            XElement identifier = response.Descendants(wse + "Identifier").FirstOrDefault();
            result.Identifier = identifier == null ? null : identifier.Value.Trim();
            XElement expiresElement = response.Element(wse + "Expires");
            result.Expires = expiresElement == null ? null : new Expires(expiresElement.Value);

            // Stored so that Renew, GetStatus and Unsubscribe address this subscription.
            SubscriptionManager = result.SubscriptionManager;
            Identifier = result.Identifier;
            return result;
        }

        public RenewResponse Renew(string expires)
        {
            XElement body = new XElement(wse + "Renew");
            string exp = ToExpires(expires);
            if (exp != null)
                body.Add(new XElement(wse + "Expires", exp));

            // Requires SubscriptionManager and Identifier, set by Subscribe or by hand as
            // DeviceManager does.
            XElement response = Request(SubscriptionManager, WSEventingConstants.RenewAction, body, Identifier, null);
            XElement expiresElement = response.Element(wse + "Expires");

            RenewResponse result = new RenewResponse();
            result.Expires = expiresElement == null ? null : new Expires(expiresElement.Value);
            return result;
        }

        public GetStatusResponse GetStatus()
        {
            XElement response = Request(SubscriptionManager, WSEventingConstants.GetStatusAction, new XElement(wse + "GetStatus"), Identifier, null);
            XElement expiresElement = response.Element(wse + "Expires");

            GetStatusResponse result = new GetStatusResponse();
            // a subscription without an expiry never expires
            result.Expires = expiresElement == null ? new Expires(DateTime.MaxValue) : new Expires(expiresElement.Value);
            return result;
        }

        public void Unsubscribe()
        {
            Request(SubscriptionManager, WSEventingConstants.UnsubscribeAction, new XElement(wse + "Unsubscribe"), Identifier, null);
            // Cleared only after a successful request. On a fault Request throws first and the
            // identifier stays set.
            Identifier = null;
        }

        /// <summary>
        /// For example, "3600" becomes "PT1H". Null or "" means no Expires element, and any other
        /// text passes through unchanged.
        /// </summary>
        private static string ToExpires(string expires)
        {
            if (string.IsNullOrEmpty(expires))
                return null;
            int seconds;
            if (int.TryParse(expires, out seconds))
                return XmlConvert.ToString(TimeSpan.FromSeconds(seconds));
            return expires;
        }

        /// <summary>
        /// Sends one request and returns the body element of the answer. A SOAP fault is thrown as a FaultException.
        /// </summary>
        private static XElement Request(string to, string action, XElement body, string identifier, string messageID)
        {
            // A new factory and channel per request. Both are closed on success and aborted on any
            // failure before rethrowing.
            IChannelFactory<IRequestChannel> factory = WSEventingBinding.Create().BuildChannelFactory<IRequestChannel>(new BindingParameterCollection());
            IRequestChannel channel = null;
            try
            {
                factory.Open();
                channel = factory.CreateChannel(new EndpointAddress(to));
                channel.Open();

                Message request = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, action, body.CreateReader());
                request.Headers.To = new Uri(to);
                // The caller's message ID is used when given, so it matches the one kept in the
                // subscription info. Otherwise a new GUID is used.
                request.Headers.MessageId = new UniqueId(string.IsNullOrEmpty(messageID) ? "urn:uuid:" + Guid.NewGuid() : "urn:uuid:" + messageID);
                // An anonymous ReplyTo asks for the answer on the same HTTP response.
                request.Headers.ReplyTo = new EndpointAddress(WSEventingConstants.AddressingNamespace + "/anonymous");
                if (identifier != null)
                    request.Headers.Add(MessageHeader.CreateHeader("Identifier", WSEventingConstants.Namespace, identifier));

                Message reply = channel.Request(request);
                if (reply.IsFault)
                {
                    // The fault is buffered up to 65536 bytes before being thrown.
                    MessageFault fault = MessageFault.CreateFault(reply, 65536);
                    throw new FaultException(fault, reply.Headers.Action);
                }

                // An empty body gives a placeholder element, so the callers' Element lookups
                // return null instead of failing.
                XElement result = reply.IsEmpty ? new XElement(wse + "Empty") : (XElement)XNode.ReadFrom(reply.GetReaderAtBodyContents());
                reply.Close();
                channel.Close();
                factory.Close();
                return result;
            }
            catch
            {
                if (channel != null)
                    channel.Abort();
                factory.Abort();
                throw;
            }
        }
    }
}
