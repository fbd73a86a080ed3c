/*
 * Debug driver for the eventing layer. run initializes the printer-driver info manager, starts the
 * device-discovery and NordeTia listeners, and opens two event sinks, one for job status and one
 * for device alerts. When the job-status sink reports that it has opened, SubscribeAll walks every
 * printer-driver entry and points a job-status subscription at that sink. The same walk runs again
 * through Resubscribe, on a new thread, whenever the network becomes available. Stop halts the
 * listeners and then unsubscribes the subscription stored on each driver's port. The event
 * handlers only log.
 */
using System.Collections.Generic;
using log4net.Repository.Hierarchy;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net;
using RKiss.WSEventing;
using System.Security.Cryptography.X509Certificates;

namespace NordeTia.ForDebug
{
    /// <summary>
    /// this class inherits a socket session and does the procedure of communication with ALVIMEX Service and LanguageMonitor.
    /// Each instance is honored a TCP connection.
    /// This object will be end when connection is disconnected.
    /// </summary>
    class WorkerSessionForDebug
    {
        readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(WorkerSessionForDebug));

        /// <summary>
        /// Resolved once, when the type is initialized. Both listeners receive it in Init as the
        /// host for their event sinks.
        /// </summary>
        private static string LOCAL_HOST_ADDRESS = getLocalHostAddress();
        /// <summary>
        /// Fixed device address used by the three Subscribe* helpers and by Stop's log line;
        /// SubscribeAll uses each port's own address instead.
        /// </summary>
        private static string MFP_ADDRESS_1  = "10.183.51.9";

        /// <summary>
        /// Both listener fields are assigned in StartEventSink. They stay null if run fails before
        /// that point, which is why Stop checks them.
        /// </summary>
        private NordeTia.Eventing.JobStatusListener jobStatusEventListener;
        private NordeTia.Eventing.DeviceAlertListener deviceAlertlistener;
        List<string> messageIDList;

        /// <summary>
        /// Asks DNS for the host entry of "localhost" and returns its HostName. Any exception keeps
        /// the literal "localhost", so type initialization never fails here.
        /// </summary>
        private static string getLocalHostAddress()
        {
            string address = "localhost";

            try
            {
                IPHostEntry ipHostEntry = Dns.GetHostEntry("localhost");
                address = ipHostEntry.HostName;
            }
            catch
            {
                //There is no eception handling.
            }
            return address;
        }

       

        /// <summary>
        /// For each listener the order is: take the singleton, register the event handler, Init
        /// with host, fixed GUID and the shared status callback, then Start. Both listeners report
        /// to OnEventListenerStatusEvent, but only the job-status sink opening starts
        /// subscriptions.
        /// </summary>
        private void StartEventSink()
        {
            logger.Info("StartEventSink start");

            // job status event
            jobStatusEventListener = NordeTia.Eventing.JobStatusListener.GetInstance();
            jobStatusEventListener.Subscribe(this.OnJobStatusEvent);
            jobStatusEventListener.Init(LOCAL_HOST_ADDRESS, new System.Guid("01F3ACC8-7E01-4758-ABD0-99BE56B2CDE9"), OnEventListenerStatusEvent);
            // Start sink listener
            jobStatusEventListener.Start();

            // device alert
            deviceAlertlistener = NordeTia.Eventing.DeviceAlertListener.GetInstance();
            deviceAlertlistener.Subscribe(this.OnDeviceAlertEvent);
            deviceAlertlistener.Init(LOCAL_HOST_ADDRESS, new System.Guid("67EB3180-5C7F-488d-A752-197B476096DC"), OnEventListenerStatusEvent);
            // Start sink listener
            deviceAlertlistener.Start();

            logger.Info("StartEventSink finished");
        }

        /// <summary>
        /// Creates a JOB_STATUS subscription on port "9090" and queries its status once before
        /// subscribing. It sets Expires to "3600" and Print to true, then subscribes to the
        /// job-status sink endpoint. It looks the subscription up again by message ID to query
        /// status after subscribing, and returns that message ID.
        /// </summary>
        private string SubscribeJobStatus()
        {
            logger.Info("Subscribe Job Status(print) to " + MFP_ADDRESS_1);
            Eventing.Subscription subscription1 = NordeTia.Eventing.SubscriptionManager.GetInstance().CreateSubscription(Common.EventingType.JOB_STATUS, MFP_ADDRESS_1, "9090");
            subscription1.GetStatus();
            var info = (Eventing.JobStatusSubscriptionInfo)subscription1.GetSubscriptionInfo();

            //subscribe to MFP
            string messageID = subscription1.MessageID;

            info.Expires = "3600";
            info.Print = true;
            subscription1.Subscribe(jobStatusEventListener.GetEventSinkEndPoint());

            logger.Info("GetStatus Job Status(print) to " + MFP_ADDRESS_1);
            NordeTia.Eventing.SubscriptionManager.GetInstance().GetSubscription(messageID).GetStatus();

            return messageID;
        }

        /// <summary>
        /// Same steps as SubscribeJobStatus, except that Send is set instead of Print and there is
        /// no status query before subscribing.
        /// </summary>
        private string SubscribeJobStatusOnlySend()
        {
            logger.Info("Subscribe Job Status(send) to " + MFP_ADDRESS_1);
            Eventing.Subscription subscription1 = NordeTia.Eventing.SubscriptionManager.GetInstance().CreateSubscription(Common.EventingType.JOB_STATUS, MFP_ADDRESS_1, "9090");
            var info = (Eventing.JobStatusSubscriptionInfo)subscription1.GetSubscriptionInfo();

            //subscribe to MFP
            string messageID = subscription1.MessageID;

            info.Expires = "3600";
            info.Send = true;
            subscription1.Subscribe(jobStatusEventListener.GetEventSinkEndPoint());

            logger.Info("GetStatus Job Status(send) to " + MFP_ADDRESS_1);
            NordeTia.Eventing.SubscriptionManager.GetInstance().GetSubscription(messageID).GetStatus();

            return messageID;
        }

        /// <summary>
        /// Device-alert variant that enables the Error, Warning and Normal flags and subscribes to
        /// the device-alert sink endpoint instead of the job-status one.
        /// </summary>
        private string SubscribeDeviceStatus()
        {
            logger.Info("Subscribe Device Status to " + MFP_ADDRESS_1);
            Eventing.Subscription subscription1 = NordeTia.Eventing.SubscriptionManager.GetInstance().CreateSubscription(Common.EventingType.DEVICE_ALERT, MFP_ADDRESS_1, "9090");
            var info = (Eventing.DeviceAlertSubscribeInfo)subscription1.GetSubscriptionInfo();

            //subscribe to MFP
            string messageID = subscription1.MessageID;

            info.Expires = "3600";
            info.Error = true;
            info.Warning = true;
            info.Normal = true;
            // nomal, warning, error  
            subscription1.Subscribe(deviceAlertlistener.GetEventSinkEndPoint());

            logger.Info("GetStatus Device Status to " + MFP_ADDRESS_1);
            NordeTia.Eventing.SubscriptionManager.GetInstance().GetSubscription(messageID).GetStatus();

            return messageID;
        }

        /// <summary>
        /// The manager is initialized before the sinks start, so that SubscribeAll, triggered when
        /// the job-status sink opens, can read the driver entries. Any exception is logged and
        /// swallowed, so a failure midway leaves the later steps undone.
        /// </summary>
        public void run()
        {
            try
            {
                logger.Info("--- run start ---");

                PrinterDriverInfoManagerForDebug.getInstance().Init();

                DeviceDiscoveryListener.GetInstance().Start();
                NordeTiaListener.getInstance().Start();
                NordeTiaListener.getInstance().Subscribe(this.OnNordeTia);

                this.messageIDList = new List<string>();

                logger.Info("Eventing Tester begins to run...");
                StartEventSink();
            }
            catch (System.Exception ex)
            {
                logger.Error(ex);
                // No Action
            }

        }

        /// <summary>
        /// Public entry to SubscribeAll, used as the thread start in NetworkAvailabilityChanged.
        /// </summary>
        public void Resubscribe()
        {
            SubscribeAll();
        }


        /// <summary>
        /// Listeners are stopped first. Afterwards each driver entry's subscription is looked up by
        /// its port's MessageID, and entries with no matching subscription are skipped.
        /// </summary>
        public void Stop()
        {
            logger.Info("Unsubscribe Job Status to " + MFP_ADDRESS_1);

            DeviceDiscoveryListener.GetInstance().Stop();
            if (jobStatusEventListener != null)
                jobStatusEventListener.Stop();
            if (deviceAlertlistener != null)
                deviceAlertlistener.Stop();


            NordeTiaListener.getInstance().Stop();

            List<PrinterDriverInfo> allInfo = PrinterDriverInfoManagerForDebug.getInstance().getAllPrinterDriverInfo();
            foreach (PrinterDriverInfo info in allInfo)
            {
                Eventing.Subscription s = NordeTia.Eventing.SubscriptionManager.GetInstance().GetSubscription(info.Port.MessageID);
                if (s != null)
                {
                    s.Unsubscribe();
                }
            }
        }

        /// <summary>
        /// Receives state changes from both sinks. Subscriptions need an open sink endpoint to
        /// point at, so SubscribeAll runs only for JOB_STATUS with EventSinkOpened.
        /// </summary>
        public void OnEventListenerStatusEvent(Common.EventingType eventingType, Common.ErrorStateType errorStateType)
        {
            logger.Info(eventingType + "---" + errorStateType);
            if (Common.EventingType.JOB_STATUS.Equals(eventingType)
                && Common.ErrorStateType.EventSinkOpened.Equals(errorStateType))
            {
                SubscribeAll();
            }
        }

        /// <summary>
        /// Example with three entries. The first has a subscription whose status has an Expires
        /// value, so it is skipped. The second has a subscription with null Expires, so that same
        /// object is subscribed again. The third has none, so one is created for its port address
        /// on "9090". The message IDs of the second and third are written back to their ports.
        /// </summary>
        private void SubscribeAll()
        {
            logger.Info("---SubscribeAll start---");
            PrinterDriverInfoManagerForDebug manager = PrinterDriverInfoManagerForDebug.getInstance();

            int i = 0;
            foreach (PrinterDriverInfo info in manager.getAllPrinterDriverInfo())
            {
                // The pre-increment makes the logged count start at 1.
                logger.Info("  subscribe : " + ++i);

                NordeTia.Eventing.SubscriptionManager sm = NordeTia.Eventing.SubscriptionManager.GetInstance();
                NordeTia.Eventing.Subscription subscription = sm.GetSubscription(info.Port.MessageID);

                if (subscription != null)
                {
                    GetStatusResponse gsr = subscription.GetStatus();

                    // A non-null Expires in the status response counts as a live subscription, and
                    // nothing more is done for that entry.
                    if (gsr.Expires != null)
                    {
                        continue;
                    }
                }
                else
                {
                    subscription = NordeTia.Eventing.SubscriptionManager.GetInstance().CreateSubscription(Common.EventingType.JOB_STATUS, info.Port.Address, "9090");
                }

                var jobStatus = (Eventing.JobStatusSubscriptionInfo)subscription.GetSubscriptionInfo();
                // Storing the ID on the port is what lets later SubscribeAll runs and Stop find
                // this subscription.
                info.Port.MessageID = subscription.MessageID;
                // Expires is an empty string here, unlike the "3600" in the Subscribe* helpers.
                jobStatus.Expires = "";
                jobStatus.Print = true;
                subscription.Subscribe(Eventing.JobStatusListener.GetInstance().GetEventSinkEndPoint());
            }

            logger.Info("---SubscribeAll end---");
        }

        /// <summary>
        /// this is called when DeviceStatus Event is notified
        /// </summary>
        /// <param name="event1">  a message in Event communication </param>
        protected virtual void OnDeviceAlertEvent(KDDeviceStatus.device_alert_informationEvent1 event1)
        {
            // The handler only logs entry and exit; the alert payload is not read.
            logger.Info("---On Device Alert Event---");
            logger.Info("---On Device Alert Event end---");
        }

        /// <summary>
        /// this method is called from subscriber class when the Event message is coming.
        /// </summary>
        /// <param name="event1"> the message from subscriber </param>
        public void OnJobStatusEvent(KDJobManagement.job_status_informationEvent1 event1)
        {
            // The handler only logs; the job status payload is not read.
            logger.Info("---OnJobStatusEvent start---");
            logger.Info("---OnJobStatusEvent end---");
        }


        /// <summary>
        /// Its signature matches the NetworkChange availability event. On availability, Resubscribe
        /// runs on a new thread, so this handler returns without waiting for the subscription
        /// calls. Loss of network is only logged.
        /// </summary>
        public void NetworkAvailabilityChanged(object send, NetworkAvailabilityEventArgs e)
        {
            logger.Info("---NetworkAvailabilityChanged start---");
            if (e.IsAvailable)
            {
                logger.Info("   Network is available!");
                Thread th = new Thread(new ThreadStart(this.Resubscribe));
                th.Start();
                
            }
            else
            {
                logger.Info("   Network is unavailable!");
            }
            logger.Info("---NetworkAvailabilityChanged end---");
        }


        public void OnNordeTia(string xml)
        {
            // Logs the raw XML received from the NordeTia listener subscription made in run.
            logger.Info("OnNordeTia = " + xml);

            
        }

    }
}
