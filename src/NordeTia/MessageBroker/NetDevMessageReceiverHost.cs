using System;
using System.Collections.Generic;
using System.Threading;
using NordeTia.Common;
using NordeTia.Eventing;
using NordeTia.PrintSession;
using log4net;

namespace NordeTia.MessageBroker
{
    /// <summary>
    /// Receives the messages of the network devices: the WS-Eventing event sinks http://host:9244/guid for
    /// device alerts and job status, and hands the events to the print sessions of the device that sent them.
    /// </summary>
    public class NetDevMessageReceiverHost
    {
        private static NetDevMessageReceiverHost singleton = new NetDevMessageReceiverHost();
        public static NetDevMessageReceiverHost Singleton { get { return singleton; } }

        private readonly ILog nDMRHLogger;
        private object synchronizer;
        private bool isStarted;

        private NetDevMessageReceiverHost()
        {
            nDMRHLogger = LogManager.GetLogger(typeof(NetDevMessageReceiverHost));
            synchronizer = new object();
            isStarted = false;
        }

        /// <summary>
        /// Event sink address of the device alerts
        /// </summary>
        public string DeviceAlertEndpoint { get; private set; }

        /// <summary>
        /// Event sink address of the job status events
        /// </summary>
        public string JobStatusEndpoint { get; private set; }

        /// <summary>
        /// Opens the event sinks on the host address.
        /// </summary>
        public void Start(string hostAddress, string deviceAlertGuid, string jobStatusGuid)
        {
            lock (synchronizer)
            {
                // The monitor is re-entrant, so Stop can run inside this lock. Calling Start again
                // reopens the sinks with the new address and GUIDs.
                if (isStarted)
                    Stop();

                DeviceAlertListener deviceAlertListener = DeviceAlertListener.GetInstance();
                // A malformed GUID throws here, before anything is started or isStarted is set.
                deviceAlertListener.Init(hostAddress, new Guid(deviceAlertGuid), new EventListenerStatusHandler(OnEventListenerStatus));
                // The same listener instance also gets KNVMessaging's handler from
                // KNVMessageReceiverHost, so one alert reaches both the print sessions and the
                // subscribed clients.
                deviceAlertListener.Subscribe(new DeviceAlertEventHandler(OnDeviceAlert));
                deviceAlertListener.Start();
                // Set before the job status sink is opened. If that part throws, Stop still closes
                // the device alert sink.
                isStarted = true;
                // The second sink is opened only after the first is open or has failed.
                WaitForEventSink(deviceAlertListener);
                // Read even when the wait ended without an open sink.
                DeviceAlertEndpoint = deviceAlertListener.GetEventSinkEndPoint().ToString();

                JobStatusListener jobStatusListener = JobStatusListener.GetInstance();
                jobStatusListener.Init(hostAddress, new Guid(jobStatusGuid), new EventListenerStatusHandler(OnEventListenerStatus));
                jobStatusListener.Subscribe(new JobStatusEventHandler(OnJobStatus));
                jobStatusListener.Start();
                WaitForEventSink(jobStatusListener);
                JobStatusEndpoint = jobStatusListener.GetEventSinkEndPoint().ToString();
            }
        }

        /// <summary>
        /// Closes the event sinks.
        /// </summary>
        public void Stop()
        {
            lock (synchronizer)
            {
                if (!isStarted)
                    return;

                // Each stop has its own try, so a failure of the first still stops the second.
                // isStarted is cleared either way.
                try
                {
                    DeviceAlertListener.GetInstance().Stop();
                }
                catch (Exception e)
                {
                    nDMRHLogger.Error(e);
                }

                try
                {
                    JobStatusListener.GetInstance().Stop();
                }
                catch (Exception e)
                {
                    nDMRHLogger.Error(e);
                }

                isStarted = false;
                nDMRHLogger.Info("Device alert and job status hosts have stopped");
            }
        }

        /// <summary>
        /// Waits (up to 10 s) until the event sink of the listener is open or has failed:
        /// the HTTP transport of Mono cannot open two sinks on one port at the same time.
        /// </summary>
        private static void WaitForEventSink(AbstractNordeTiaEventListener listener)
        {
            // At most 100 × 100 ms = 10 s. An error state ends the wait early without an
            // exception, like an open sink.
            for (int i = 0; i < 100 && listener.ErrorState != ErrorStateType.EventSinkOpened && listener.ErrorState != ErrorStateType.ErrorOccurred; i++)
                Thread.Sleep(100);
        }

        private void OnEventListenerStatus(EventingType eventingType, ErrorStateType errorStateType)
        {
            if (errorStateType == ErrorStateType.ErrorOccurred)
                nDMRHLogger.Error(eventingType + " event sink : " + errorStateType);
            else
                nDMRHLogger.Info(eventingType + " event sink : " + errorStateType);
        }

        /// <summary>
        /// A job status event from a device: to the print sessions of that device (by serial number).
        /// </summary>
        private void OnJobStatus(KDJobManagement.job_status_informationEvent1 event1)
        {
            string serialID = event1.job_status_informationEvent.information.identification_information.serial_number;
            nDMRHLogger.Info("Job status event from device " + serialID);

            ToSessions(serialID, session => session.NetJobStatus(event1));
        }

        /// <summary>
        /// A device alert event from a device: to the print sessions of that device (by serial number).
        /// </summary>
        private void OnDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 event1)
        {
            string serialID = event1.device_alert_informationEvent.information.serial_number;
            nDMRHLogger.Info("Device alert event from device " + serialID);

            ToSessions(serialID, session => session.NetDeviceAlert(event1));
        }

        /// <summary>
        /// Hands an event to each print session of the device (by serial number), on a thread of the pool.
        /// </summary>
        private void ToSessions(string serialID, Action<LocalPrintSession> handle)
        {
            // One work item per session, so sessions of one device are handled in parallel.
            // SyncRoot keeps one session's events from running together, but their order is not
            // fixed.
            foreach (LocalPrintSession session in LocalPrintSessionManager.Singleton.GetLocalPrintSessionBySerialID(serialID))
            {
                ThreadPool.QueueUserWorkItem(delegate(object o)
                {
                    try
                    {
                        lock (session.SyncRoot)
                        {
                            handle(session);
                        }
                    }
                    catch (Exception e)
                    {
                        nDMRHLogger.Error(e);
                    }
                });
            }
        }
    }
}
