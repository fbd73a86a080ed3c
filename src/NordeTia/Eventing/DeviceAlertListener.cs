using System;
using System.ServiceModel;
using NordeTia.Common;
using log4net;

namespace NordeTia.Eventing
{
    /// <summary>
    /// Event sink for the device alert events of the devices (WS-Eventing notifications device_alert_information).
    /// </summary>
    class DeviceAlertListener : AbstractNordeTiaEventListener
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DeviceAlertListener));
        /// <summary>
        /// Created with the class. DeviceAlertEventSinkService reaches this same instance, because
        /// WCF makes a new service object per call.
        /// </summary>
        private static DeviceAlertListener instance = new DeviceAlertListener();

        private event DeviceAlertEventHandler deviceAlertEvent;
        private EventListenerStatusHandler statusHandler;

        private DeviceAlertListener()
        {
        }

        public static DeviceAlertListener GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Call before Start, which needs the address and guid set here.
        /// </summary>
        public void Init(string eventSinkAddress, Guid guid, EventListenerStatusHandler statusHandler)
        {
            Init(eventSinkAddress, guid);
            this.statusHandler = statusHandler;
        }

        public void Subscribe(DeviceAlertEventHandler handler)
        {
            deviceAlertEvent += handler;
        }

        public void Unsubscribe(DeviceAlertEventHandler handler)
        {
            deviceAlertEvent -= handler;
        }

        internal void Notify(KDDeviceStatus.device_alert_informationEvent1 event1)
        {
            // Copied to a local so that an Unsubscribe or DeleteHandler on another thread between
            // the check and the call cannot leave a null delegate.
            DeviceAlertEventHandler handler = deviceAlertEvent;
            if (handler != null)
                handler(event1);
        }

        protected override EventSink CreateEventSink()
        {
            return new EventSink(new EventSinkEventHandler(OnEvent), typeof(DeviceAlertEventSinkService), typeof(KDDeviceStatus.device_statusCallback), eventSinkAddress, guid);
        }

        protected override void OnEvent(object sender, EventSinkEventArgs e)
        {
            // Reuses the job status mapping, so both listeners report the same ErrorStateType for
            // the same sink event.
            ErrorState = JobStatusListener.EventSinkEventToErrorState(e.EventType);
            logger.Info("Device alert event sink " + eventSinkAddress + "/" + guid + " : " + e.EventType);

            EventListenerStatusHandler handler = statusHandler;
            if (handler != null)
                handler(EventingType.DEVICE_ALERT, ErrorState);
        }

        protected override void DeleteHandler()
        {
            // Drops all subscribers and the status handler on Stop. Subscribe and Init must be
            // called again to receive events afterwards.
            deviceAlertEvent = null;
            statusHandler = null;
        }
    }

    /// <summary>
    /// Service of the device alert event sink: the device posts device_alert_information here.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class DeviceAlertEventSinkService : KDDeviceStatus.device_statusCallback
    {
        /// <summary>
        /// Per-call instances hold no state. Every notification goes to the listener singleton.
        /// </summary>
        public void device_alert_information(KDDeviceStatus.device_alert_informationEvent1 request)
        {
            DeviceAlertListener.GetInstance().Notify(request);
        }
    }
}
