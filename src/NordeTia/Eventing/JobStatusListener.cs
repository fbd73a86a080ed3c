using System;
using System.ServiceModel;
using NordeTia.Common;
using log4net;

namespace NordeTia.Eventing
{
    /// <summary>
    /// Event sink for the job status events of the devices (WS-Eventing notifications job_status_information).
    /// </summary>
    class JobStatusListener : AbstractNordeTiaEventListener
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(JobStatusListener));
        /// <summary>
        /// Created with the class. JobStatusEventSinkService reaches this same instance, because
        /// WCF makes a new service object per call.
        /// </summary>
        private static JobStatusListener instance = new JobStatusListener();

        private event JobStatusEventHandler jobStatusEvent;
        private EventListenerStatusHandler statusHandler;

        private JobStatusListener()
        {
        }

        public static JobStatusListener GetInstance()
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

        public void Subscribe(JobStatusEventHandler handler)
        {
            jobStatusEvent += handler;
        }

        public void Unsubscribe(JobStatusEventHandler handler)
        {
            jobStatusEvent -= handler;
        }

        internal void Notify(KDJobManagement.job_status_informationEvent1 event1)
        {
            // Copied to a local so that an Unsubscribe or DeleteHandler on another thread between
            // the check and the call cannot leave a null delegate.
            JobStatusEventHandler handler = jobStatusEvent;
            if (handler != null)
                handler(event1);
        }

        protected override EventSink CreateEventSink()
        {
            return new EventSink(new EventSinkEventHandler(OnEvent), typeof(JobStatusEventSinkService), typeof(KDJobManagement.job_managementCallback), eventSinkAddress, guid);
        }

        protected override void OnEvent(object sender, EventSinkEventArgs e)
        {
            // The error state is updated before the status handler runs, so the handler reads the
            // new state.
            ErrorState = EventSinkEventToErrorState(e.EventType);
            logger.Info("Job status event sink " + eventSinkAddress + "/" + guid + " : " + e.EventType);

            EventListenerStatusHandler handler = statusHandler;
            if (handler != null)
                handler(EventingType.JOB_STATUS, ErrorState);
        }

        protected override void DeleteHandler()
        {
            // Drops all subscribers and the status handler on Stop. Subscribe and Init must be
            // called again to receive events afterwards.
            jobStatusEvent = null;
            statusHandler = null;
        }

        /// <summary>
        /// Shared with DeviceAlertListener. Faulted, SubscribeFailed and UnsubscribeFailed all map
        /// to ErrorOccurred, and any other value gives UnknownStateType.
        /// </summary>
        internal static ErrorStateType EventSinkEventToErrorState(EventSinkEvent eventType)
        {
            switch (eventType)
            {
                case EventSinkEvent.Opening: return ErrorStateType.OpeningEventSink;
                case EventSinkEvent.Opened: return ErrorStateType.EventSinkOpened;
                case EventSinkEvent.Closed: return ErrorStateType.Closed;
                case EventSinkEvent.Faulted:
                case EventSinkEvent.SubscribeFailed:
                case EventSinkEvent.UnsubscribeFailed: return ErrorStateType.ErrorOccurred;
                default: return ErrorStateType.UnknownStateType;
            }
        }
    }

    /// <summary>
    /// Service of the job status event sink: the device posts job_status_information here.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class JobStatusEventSinkService : KDJobManagement.job_managementCallback
    {
        /// <summary>
        /// Per-call instances hold no state. Every notification goes to the listener singleton.
        /// </summary>
        public void job_status_information(KDJobManagement.job_status_informationEvent1 request)
        {
            JobStatusListener.GetInstance().Notify(request);
        }
    }
}
