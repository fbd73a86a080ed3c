using System;
using System.Collections.Generic;
using NordeTia.Common;
using log4net;

namespace NordeTia.Eventing
{
    /// <summary>
    /// Keeps the WS-Eventing subscriptions by message ID.
    /// </summary>
    class SubscriptionManager
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(SubscriptionManager));
        /// <summary>
        /// Created by the static initializer, so there is exactly one instance, and it exists
        /// before the first GetInstance.
        /// </summary>
        private static SubscriptionManager instance = new SubscriptionManager();

        /// <summary>
        /// Keyed by MessageID and guarded by locking the dictionary itself. No method here removes
        /// an entry, so a subscription stays findable after Unsubscribe and can be subscribed
        /// again.
        /// </summary>
        private Dictionary<string, Subscription> subscriptions;

        private SubscriptionManager()
        {
            subscriptions = new Dictionary<string, Subscription>();
        }

        public static SubscriptionManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Creates a subscription (not yet subscribed) to the device at address:port.
        /// </summary>
        public Subscription CreateSubscription(EventingType type, string address, string port)
        {
            Subscription subscription;
            // For any other type, nothing is created, stored or hooked up, and the caller gets
            // null.
            if (type == EventingType.JOB_STATUS)
                subscription = new JobStatusSubscription(type, address, port);
            else if (type == EventingType.DEVICE_ALERT)
                subscription = new DeviceAlertSubscription(type, address, port);
            else
                return null;

            // Every created subscription gets this handler exactly once, here.
            subscription.OnSubscriptionResult += new SubscriptionResultHandler(OnSubscriptionResult);
            lock (subscriptions)
            {
                // The indexer replaces an entry with the same MessageID instead of throwing. A
                // null MessageID throws ArgumentNullException.
                subscriptions[subscription.MessageID] = subscription;
            }
            logger.Info("Created " + type + " subscription " + subscription.MessageID + " for " + address + ":" + port);
            return subscription;
        }

        /// <summary>
        /// Returns the subscription with the message ID, or null.
        /// </summary>
        public Subscription GetSubscription(string messageID)
        {
            // This check keeps a null key from reaching the dictionary, which would throw.
            if (string.IsNullOrEmpty(messageID))
                return null;

            lock (subscriptions)
            {
                Subscription subscription;
                if (subscriptions.TryGetValue(messageID, out subscription))
                    return subscription;
            }
            return null;
        }

        /// <summary>
        /// Device alert subscriptions are remembered in the registry while they are live on the device,
        /// so that ones left over by a service that did not stop cleanly can be ended at the next start.
        /// </summary>
        private void OnSubscriptionResult(SubscriptionResultMessage message)
        {
            logger.Debug("Subscription " + message.subscription.MessageID + " : " + message.type);

            // Only device alert subscriptions are kept in the registry.
            if (message.subscription.EventingType != EventingType.DEVICE_ALERT)
                return;

            // The registry entry is keyed by the device address.
            string address = message.subscription.GetSubscriptionInfo().EndpointAddress;
            // ADD stores the device's Identifier. Every other type deletes the entry. This runs on
            // the thread that called Subscribe or Unsubscribe.
            if (message.type == SubscriptionMessageType.ADD)
                DeviceManager.Singleton.SaveDeviceAlertSubscription(address, message.subscription.Identifier);
            else
                DeviceManager.Singleton.DeleteDeviceAlertSubscription(address);
        }
    }
}
