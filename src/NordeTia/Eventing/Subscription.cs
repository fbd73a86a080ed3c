using System;
using System.ServiceModel;
using NordeTia.Common;
using RKiss.WSEventing;
using log4net;

namespace NordeTia.Eventing
{
    /// <summary>
    /// One WS-Eventing subscription to a device (job status or device alert).
    /// The subscription object lives on between Subscribe and Unsubscribe so that it can be subscribed again.
    /// </summary>
    abstract class Subscription
    {
        /// <summary>
        /// Each log line names the eventing type and device prefix, because several subscriptions
        /// share this logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(Subscription));

        /// <summary>
        /// Both fields must be assigned by the derived class before any public member is called,
        /// since they are used without a null check.
        /// </summary>
        protected AbstractWSEventingSubscriptionInfo subscribeInfo;
        protected Subscriber subscriber;

        private EventingType eventingType;
        /// <summary>
        /// The sink the live subscription delivers to. Subscribe compares against it to choose
        /// Renew or a new Subscribe, and only a successful Unsubscribe clears it.
        /// </summary>
        private EndpointAddress notifyTo;

        /// <summary>
        /// Raised with ADD after a successful Subscribe and with DESTROY after a successful
        /// Unsubscribe. A successful Renew raises nothing.
        /// </summary>
        internal event SubscriptionResultHandler OnSubscriptionResult;

        protected Subscription(EventingType type)
        {
            eventingType = type;
        }

        public string MessageID { get; set; }

        public EventingType EventingType
        {
            get { return eventingType; }
        }

        /// <summary>wse:Identifier given by the device; null while not subscribed</summary>
        public string Identifier
        {
            get { return subscriber.Identifier; }
        }

        public abstract AbstractWSEventingSubscriptionInfo GetSubscriptionInfo();

        /// <summary>
        /// Subscribes the event sink to the device. A live subscription to the same sink is renewed instead;
        /// one to another sink is ended first.
        /// </summary>
        /// <param name="eventSinkEndPoint">NotifyTo address (the event sink)</param>
        /// <returns>true if the device accepted the subscription</returns>
        public bool Subscribe(EndpointAddress eventSinkEndPoint)
        {
            AbstractWSEventingSubscriptionInfo info = GetSubscriptionInfo();
            logger.Info("Subscribe " + eventingType + " : device " + subscriber.Prefix + ", sink " + eventSinkEndPoint + ", MessageID " + MessageID);

            // eventSinkEndPoint must not be null once Identifier is set, because Equals is called
            // on it. With notifyTo null the comparison is false.
            if (subscriber.Identifier != null && eventSinkEndPoint.Equals(notifyTo))
            {
                try
                {
                    // The renewal asks for the same Expires as the original request. No ADD is
                    // raised, so the registry entry from the first Subscribe stays.
                    RenewResponse renew = subscriber.Renew(info.Expires);
                    logger.Info("Subscription renewed : " + subscriber.Identifier + " expires " + renew.Expires);
                    return true;
                }
                catch (Exception e)
                {
                    // A failed Renew falls through to a fresh Subscribe to the same sink below.
                    logger.Info("Renew failed, subscribing again : " + e.Message);
                }
            }
            else if (subscriber.Identifier != null)
                Unsubscribe();

            try
            {
                SubscribeResponse response = subscriber.Subscribe(info.EventSourcePath, eventSinkEndPoint, info.Expires, info.CreateFilter(), info.MessageID);
                // Set only after the device accepted, so a failed Subscribe leaves the previous
                // value in place.
                notifyTo = eventSinkEndPoint;
                logger.Info("Subscribed : manager " + response.SubscriptionManager + ", identifier " + response.Identifier + ", expires " + response.Expires);
                // Raised after notifyTo is set. The handler reads Identifier to save it in the
                // registry.
                RaiseResult(SubscriptionMessageType.ADD);
                return true;
            }
            catch (Exception e)
            {
                logger.Error("Subscribe " + eventingType + " to " + subscriber.Prefix + " failed : " + e.Message);
                // The failure is logged but not rethrown, so callers must check the result.
                return false;
            }
        }

        /// <summary>
        /// Asks the device about the subscription. Expires is null when the subscription is not (or no longer) valid.
        /// </summary>
        public GetStatusResponse GetStatus()
        {
            // Nothing is sent to the device when not subscribed. The empty response has no
            // Expires, so callers treat it as expired.
            if (subscriber.Identifier == null)
                return new GetStatusResponse();

            try
            {
                GetStatusResponse response = subscriber.GetStatus();
                logger.Debug("GetStatus " + subscriber.Identifier + " : expires " + response.Expires);
                return response;
            }
            catch (Exception e)
            {
                // Any failure counts as expired, so callers subscribe again instead of trusting a
                // subscription that may be gone.
                logger.Info("GetStatus " + subscriber.Identifier + " failed (" + e.Message + "), subscription is taken as expired");
                return new GetStatusResponse();
            }
        }

        /// <summary>
        /// Ends the subscription on the device. If the device does not answer, the subscription is kept (and its
        /// registry entry, which the next start of the service ends) as it may still be live on the device.
        /// </summary>
        public void Unsubscribe()
        {
            // When not subscribed this returns without any call and raises no DESTROY.
            if (subscriber.Identifier == null)
                return;

            logger.Info("Unsubscribe " + eventingType + " : device " + subscriber.Prefix + ", identifier " + subscriber.Identifier);
            try
            {
                subscriber.Unsubscribe();
            }
            catch (Exception e)
            {
                logger.Error("Unsubscribe from " + subscriber.Prefix + " failed : " + e.Message);
                // Identifier and notifyTo are kept, so a later Subscribe to the same sink tries
                // Renew first.
                return;
            }
            // Cleared before DESTROY is raised, so handlers see the subscription as ended.
            subscriber.Identifier = null;
            notifyTo = null;
            RaiseResult(SubscriptionMessageType.DESTROY);
        }

        private void RaiseResult(SubscriptionMessageType type)
        {
            // Copied to a local so a handler removed between the check and the call cannot leave a
            // null delegate.
            SubscriptionResultHandler handler = OnSubscriptionResult;
            if (handler != null)
                handler(new SubscriptionResultMessage(type, this));
        }
    }
}
