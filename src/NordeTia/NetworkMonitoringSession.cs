using System;
using System.Collections;
using System.Timers;
using System.Collections.Generic;
using System.Xml.Serialization;
using log4net;
using System.Linq;
using System.Net.NetworkInformation;
using RKiss.WSEventing;
using NordeTia.Common;
using NordeTia.Eventing;
using KDDeviceInformation = NordeTia.DeviceController.KDStsDeviceInfoWS.DeviceInformation;
using KDDeviceStatus = NordeTia.Eventing.KDStsDeviceStatusWS.DeviceStatus;
using KDDeviceStatusNoEvent = NordeTia.DeviceController.KDStsDeviceStatusWS.DeviceStatus;
using KDJobManagement = NordeTia.Eventing.KDJobManagementWS.JobManagement;
using KDLogInformation = NordeTia.DeviceController.KDLogWS.LogInformation;
using KDLogInformationNoEvent = NordeTia.DeviceController.KDLogWS.LogInformation;

namespace NordeTia
{
    /// <summary>
    /// Monitoring session for a printer reached over the network. Device alerts come in through an
    /// eventing subscription, and outgoing page and job-status entries are held back until the
    /// status monitor has sent its device-info request.
    /// </summary>
    class NetworkMonitoringSession : AbstractMonitoringSession
    {

        public NetworkMonitoringSession(string printerName)
            : base(printerName)
        {

            // Both handlers registered here are removed again in Destroy. Any new registration
            // needs a matching removal there, since the static network event otherwise keeps this
            // session reachable.
            PrinterDriverInfoListener.GetInstance().Subscribe(OnDriverInfoUpdate);

            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(OnNetworkAvailabilityChanged);
        }

        public void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::OnNetworkAvailabilityChanged()");

            if (e.IsAvailable)
            {
                logger.Info("NetworkMonitoringSession::OnNetworkAvailabilityChanged() : Connected");
                CheckUnfinishedJob();

            }
            else
            {
                logger.Info("NetworkMonitoringSession::OnNetworkAvailabilityChanged() : Disconnected");
                SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::OnNetworkAvailabilityChanged()");
        }

        /// <summary>
        /// Creates a device-alert subscription when none is stored, or renews one whose status has
        /// no expiry. Every failure path, including exceptions, ends in a disconnection status;
        /// nothing is thrown to the caller.
        /// </summary>
        private void Subscribe()
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::Subscribe() [" + printerName + "]");
            bool connectionFailed = false;
            try
            {
                SubscriptionManager subscriptionManager = SubscriptionManager.GetInstance();
                PrinterDriverInfoManager pdiManager = PrinterDriverInfoManager.GetInstance();
                Subscription subscribe = subscriptionManager.GetSubscription(messageID);
                string printerAddress = pdiManager.GetPrinterDriverInfoByPrinterName(printerName).Port.Address;
                if (subscribe == null && printerAddress != null)
                {
                    logger.Info("NetworkMonitoringSession::Subscribe() :: CreateSubscription");
                    subscribe = subscriptionManager.CreateSubscription(EventingType.DEVICE_ALERT, printerAddress, "9090");
                    if (subscribe == null)
                    {
                        connectionFailed = true;
                    }
                    else
                    {
                        // The new MessageID is stored before subscribing, so Destroy can still
                        // find and remove this subscription if the call below fails. All three
                        // alert levels are enabled before subscribing.
                        messageID = subscribe.MessageID;
                        ((DeviceAlertSubscribeInfo)subscribe.GetSubscriptionInfo()).Error = true;
                        ((DeviceAlertSubscribeInfo)subscribe.GetSubscriptionInfo()).Normal = true;
                        ((DeviceAlertSubscribeInfo)subscribe.GetSubscriptionInfo()).Warning = true;
                        if (!subscribe.Subscribe(DeviceAlertListener.GetInstance().GetEventSinkEndPoint()))
                        {
                            logger.Error("NetworkMonitoringSession::Subscribe() :: Failed to subscribe device status.");
                            connectionFailed = true;
                        }
                        else
                        {
                            logger.Info("NetworkMonitoringSession::Subscribe() :: CreateSubscription : MessageID = " + messageID);
                        }
                    }
                }
                else if (subscribe.GetStatus().Expires == null)
                {
                    logger.Info("NetworkMonitoringSession::Subscribe() :: GetSubscription Expires");
                    if (!subscribe.Subscribe(DeviceAlertListener.GetInstance().GetEventSinkEndPoint()))
                    {
                        logger.Error("NetworkMonitoringSession::Subscribe() :: Failed to subscribe device status.");
                        connectionFailed = true;
                    }
                    else
                    {
                        logger.Info("NetworkMonitoringSession::Subscribe() :: MessageID = " + messageID);
                    }
                }

            }
            catch (Exception e)
            {
                connectionFailed = true;
                logger.Error(e);
            }


            // Checked after the try block so that a thrown exception and a refused subscription
            // are reported the same way.
            if (connectionFailed)
            {
                SendDisconnectionStatusToStatusMonitor();
            }
            logger.Info("LEAVE <<< NetworkMonitoringSession::Subscribe() [" + printerName + "]");
        }



        /// <summary>
        /// The page total is the stored job's total unless the request carries a positive
        /// page_count, which takes precedence. For example, stored 12 with request 5 gives 5, and
        /// stored 12 with request 0 gives 12. With no job_reference_id the total stays 0.
        /// </summary>
        private void GartedorLnmJobSent(KDInterProcess.GARTEDOR_LNM_JOB_SENT_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorLnmJobSent() [" + printerName + "]");

            JobInfo jobInfo;
            int totalPage = 0;
            if (request.identification_information.job_reference_id != null)
            {
                if (listJobInfo.TryGetValue(request.identification_information.job_reference_id, out jobInfo))
                {
                    totalPage = jobInfo.TotalPage;
                }

                if (request.page_count > 0)
                {
                    totalPage = request.page_count;
                }
            }
            DebugLogJobList();

            KDInterProcess.SMN_GARTEDOR_PAGE_ENTRY entry = XMLMapperForSenders.XMLMapGartedorLnmPageEntry(request.identification_information, totalPage, true);
            
            // Page entries are queued until the status monitor's device-info request arrives.
            // GartedorSmnDeviceInfo then sends them in arrival order.
            if (!isGartedorSmnDeviceInfoCalled)
            {
                gartedorSentPageQueue.Enqueue(entry);

                for (int i = 0; i < gartedorSentPageQueue.Count; i++)
                {
                    logger.Debug("NetworkMonitoringSession::GartedorLnmJobSent() :: Unsent Sent Job Queue [" + i + "] : " + gartedorSentPageQueue.ElementAt(i).identification_information.job_reference_id);
                }
            }
            else if (!statusMonitorSender.SendSmnPage(entry))
            {
                // A failed send is treated as a lost status monitor and tears the whole session
                // down.
                logger.Error("NetworkMonitoringSession::GartedorLnmJobSent() :: Failed to connect to status monitor.");
                Destroy();
            }
            
            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorLnmJobSent() [" + printerName + "]");
        }



        /// <summary>
        /// Flushes queued job-status events first and queued page entries second. On the first
        /// failed send the session is destroyed, and whatever remains in either queue stays unsent.
        /// </summary>
        private void GartedorSmnDeviceInfo(KDInterProcess.GARTEDOR_SMN_DEVICE_INFO_ENTRY request)
        {
                // Set before flushing so that later page entries skip the queue, even if the flush
                // below fails part way.
                isGartedorSmnDeviceInfoCalled = true;
                                KDInterProcess.SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY gartedorJobStatusEntry = null;
                                while (gartedorJobStatusQueue.Count > 0)
                                {
                                    gartedorJobStatusEntry = gartedorJobStatusQueue.Dequeue();
                                    if (!statusMonitorSender.SendSmnJobStatusEvent(gartedorJobStatusEntry))
                                    {
                                        logger.Error("NetworkMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                                        Destroy();
                                        return;
                                    }
                                }

                                KDInterProcess.SMN_GARTEDOR_PAGE_ENTRY gartedorPageEntry = null;
                                while (gartedorSentPageQueue.Count > 0)
                                {
                                    gartedorPageEntry = gartedorSentPageQueue.Dequeue();
                                    if (!statusMonitorSender.SendSmnPage(gartedorPageEntry))
                                    {
                                        logger.Error("NetworkMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                                        Destroy();
                                        return;
                                    }
                                }
        }


        /// <summary>
        /// Forwards the exit to the language monitor. The session is destroyed whether or not that
        /// send succeeds.
        /// </summary>
        private void GartedorSmnExit(KDInterProcess.GARTEDOR_SMN_EXIT_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorSmnExit() [" + printerName + "]");

            KDInterProcess.LMN_GARTEDOR_EXIT_ENTRY entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(request.identification_information);
            if (!languageMonitorSender.SendLmnGartedorExit(entry))
            {
                logger.Error("NetworkMonitoringSession::GartedorSmnExit() :: Failed to connect to language monitor.");
            }

            Destroy();
            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorSmnExit() [" + printerName + "]");
        }

   

        /// <summary>
        /// Locks on the session instance so only one message at a time runs its handler and touches
        /// the queues. Input that does not interpret to an object is ignored, and unrecognised
        /// types are only logged.
        /// </summary>
        public override void SendNordeTiaMessage(string XMLmessage)
        {
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendNordeTiaMessage() [" + printerName + "]");
                Object obj = InterpretMessage(XMLmessage);

                if (obj != null)
                {
                    // Dispatch compares exact runtime types, so a subclass of an entry type lands
                    // in the unknown-message branch.
                    if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_INIT_ENTRY))
                    {
                        GartedorLnmInit(((KDInterProcess.GARTEDOR_LNM_INIT_ENTRY)obj));
                    }
                    else if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_SMN_DEVICE_INFO_ENTRY))
                    {
                        GartedorSmnDeviceInfo(((KDInterProcess.GARTEDOR_SMN_DEVICE_INFO_ENTRY)obj));
                    }
                    else if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_SMN_EXIT_ENTRY))
                    {
                        GartedorSmnExit(((KDInterProcess.GARTEDOR_SMN_EXIT_ENTRY)obj));
                        Destroy();
                    }
                    else if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_PAGE_ENTRY))
                    {
                        GartedorLnmPage(((KDInterProcess.GARTEDOR_LNM_PAGE_ENTRY)obj));
                    }
                    else if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_SMN_CANCEL_JOB_ENTRY))
                    {
                        GartedorSmnCancelJob(((KDInterProcess.GARTEDOR_SMN_CANCEL_JOB_ENTRY)obj));
                    }
                    else if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_JOB_SENT_ENTRY))
                    {
                        GartedorLnmJobSent(((KDInterProcess.GARTEDOR_LNM_JOB_SENT_ENTRY)obj));
                    }
                    else if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_SMN_ALERT_REFRESH_ENTRY))
                    {
                        GartedorSmnAlertRefresh(((KDInterProcess.GARTEDOR_SMN_ALERT_REFRESH_ENTRY)obj));
                    }
                    else if (obj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_USER_INFO_ENTRY))
                    {
                        GartedorLnmUserInfo(((KDInterProcess.GARTEDOR_LNM_USER_INFO_ENTRY)obj));
                    }
                    else
                    {
                        logger.Debug("NetworkMonitoringSession::SendNordeTiaMessage() :: Unknown message request.");
                    }
                }
                logger.Info("LEAVE <<< NetworkMonitoringSession::SendNordeTiaMessage() [" + printerName + "]");
            }
        }

        public override void SendJobStatusMessage(KDJobManagement.job_status_informationEvent1 request)
        {
                    gartedorJobStatusQueue.Enqueue(entry);
        }



        /// <summary>
        /// Removes the stored alert subscription, detaches both handlers and clears the senders. A
        /// failed unsubscribe is only logged and teardown continues. After this, any code path that
        /// uses a sender sees null.
        /// </summary>
        public override void Destroy()
        {
                Subscription subscribe = SubscriptionManager.GetInstance().GetSubscription(messageID);
                if (subscribe != null)
                {
                    if (!subscribe.Unsubscribe())
                    {
                        logger.Error("NetworkMonitoringSession::Destroy() :: Unsubscription failed.");
                    }
                }

                PrinterDriverInfoListener.GetInstance().Unsubscribe(OnDriverInfoUpdate);
                // Removing with a freshly created delegate works because delegate equality
                // compares target and method.
                NetworkChange.NetworkAvailabilityChanged -= new NetworkAvailabilityChangedEventHandler(OnNetworkAvailabilityChanged);

                isDestroy = true;
                languageMonitorSender = null;
                statusMonitorSender = null;
        }

    }
}
