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
using KDInterProcess = NordeTia.XSD.KDInterProcess;
using KDDeviceInformation = NordeTia.DeviceController.KDStsDeviceInfoWS.DeviceInformation;
using KDDeviceStatus = NordeTia.Eventing.KDStsDeviceStatusWS.DeviceStatus;
using KDDeviceStatusNoEvent = NordeTia.DeviceController.KDStsDeviceStatusWS.DeviceStatus;
using KDJobManagement = NordeTia.Eventing.KDJobManagementWS.JobManagement;
using KDLogInformation = NordeTia.DeviceController.KDLogWS.LogInformation;
using KDLogInformationNoEvent = NordeTia.DeviceController.KDLogWS.LogInformation;

namespace NordeTia
{
    class NetworkMonitoringSession : AbstractMonitoringSession
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(NetworkMonitoringSession));

        private DeviceInfoController deviceInfoController;
        private JobStatusController jobStatusController;
        private System.Timers.Timer timer;

        public NetworkMonitoringSession(string printerName)
            : base(printerName)
        {
            logger.Info("CREATE >>> NetworkMonitoringSession(" + printerName + ")");
            string printerAddress = PrinterDriverInfoManager.GetInstance().GetPrinterDriverInfoByPrinterName(printerName).Port.Address;

            deviceInfoController = new DeviceInfoController(printerAddress);
            jobStatusController = new JobStatusController(printerAddress);

            timer = new System.Timers.Timer();
            timer.Interval = 2 * 60 * 1000;
            timer.Elapsed += new ElapsedEventHandler(ListenConnectivity);
            timer.Start();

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
                        messageID = subscribe.MessageID;
                        ((DeviceAlertSubscribeInfo)subscribe.GetSubscriptonInfo()).Error = true;
                        ((DeviceAlertSubscribeInfo)subscribe.GetSubscriptonInfo()).Normal = true;
                        ((DeviceAlertSubscribeInfo)subscribe.GetSubscriptonInfo()).Warning = true;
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


            if (connectionFailed)
            {
                SendDisconnectionStatusToStatusMonitor();
            }
            logger.Info("LEAVE <<< NetworkMonitoringSession::Subscribe() [" + printerName + "]");
        }

        public void ListenConnectivity(Object source, ElapsedEventArgs e)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::ListenConnectivity() [" + printerName + "]");
            try
            {
                deviceInfoController.GetServiceInformation();
            }
            catch (NordeTiaDeviceControllerException ex)
            {
                logger.Error("NetworkMonitoringSession::ListenConnectivity() :: Printer Name = " + printerName + "GetServiceInformation() failed. Errorcode = " + ex.ErrorCode);
                SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::ListenConnectivity() [" + printerName + "]");
        }

        private void GartedorLnmPage(KDInterProcess.GARTEDOR_LNM_PAGE_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorLnmPage() [" + printerName + "]");
            
            JobInfo jobInfo;
            if (request.identification_information.job_reference_id != null &&
                listJobInfo.TryGetValue(request.identification_information.job_reference_id, out jobInfo))
            { 
                jobInfo.TotalPage++;
            }

            DebugLogJobList();

            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorLnmPage() [" + printerName + "]");
        }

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
                logger.Error("NetworkMonitoringSession::GartedorLnmJobSent() :: Failed to connect to status monitor.");
                Destroy();
            }
            
            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorLnmJobSent() [" + printerName + "]");
        }

        private new void GartedorLnmUserInfo(KDInterProcess.GARTEDOR_LNM_USER_INFO_ENTRY entry)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorLnmUserInfo() [" + printerName + "]");

            JobInfo jobInfo;
            if (entry.identification_information.job_reference_id != null
                && listJobInfo.TryGetValue(entry.identification_information.job_reference_id, out jobInfo)
                && entry.user_information != null)
            {
                if (entry.user_information.userid != null)
                {
                    jobInfo.LoginName = entry.user_information.userid;
                    if (jobInfo.LoginName.StartsWith("\""))
                    {
                        jobInfo.LoginName = jobInfo.LoginName.Substring(1);
                    }

                    if (jobInfo.LoginName.EndsWith("\""))
                    {
                        jobInfo.LoginName = jobInfo.LoginName.Substring(0, jobInfo.LoginName.Length - 1);
                    }
                }

                if (entry.user_information.password != null)
                {
                    jobInfo.LoginPassword = entry.user_information.password;
                    if (jobInfo.LoginPassword.StartsWith("\""))
                    {
                        jobInfo.LoginPassword = jobInfo.LoginPassword.Substring(1);
                    }

                    if (jobInfo.LoginPassword.EndsWith("\""))
                    {
                        jobInfo.LoginPassword = jobInfo.LoginPassword.Substring(0, jobInfo.LoginPassword.Length - 1);
                    }
                }

                logger.Info("userid = " + jobInfo.LoginName);
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorLnmUserInfo() [" + printerName + "]");
        }

        private void GartedorSmnCancelJob(KDInterProcess.GARTEDOR_SMN_CANCEL_JOB_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorSmnCancelJob() [" + printerName + "]");

            try
            {
                JobInfo jobInfo;
                if (listJobInfo.TryGetValue(request.identification_information.job_reference_id, out jobInfo))
                {
                    jobStatusController.Canceljob(jobInfo.JobReferenceID, jobInfo.LoginName, jobInfo.LoginPassword);
                }
                else
                {
                    logger.Info("NetworkMonitoringSession::GartedorSmnCancelJob() :: There is no JobInfo in JobInfoDictionary! reference ID = " + request.identification_information.job_reference_id);
                }
            }
            catch (NordeTiaDeviceControllerException e)
            {
                logger.Error("NetworkMonitoringSession::GartedorSmnCancelJob() :: CancelJob() failded. ErrorCode = " + e.ErrorCode);
                if (e.ErrorCode == NordeTiaDeviceControllerErrorCode.CommunicationError)
                {
                    SendDisconnectionStatusToStatusMonitor();
                }
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorSmnCancelJob() [" + printerName + "]");
        }

        private void GartedorSmnDeviceInfo(KDInterProcess.GARTEDOR_SMN_DEVICE_INFO_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorSmnDeviceInfo() [" + printerName + "]");
            
            try
            {
                isGartedorSmnDeviceInfoCalled = true;
                KDDeviceInformation.get_device_identification_informationResponse resp1 = deviceInfoController.GetDeviceIdentificationInformation();
                KDDeviceInformation.get_device_constitution_informationResponse resp2 = deviceInfoController.GetDeviceConstitutionInformation();
                if (resp1.result == resp2.result && resp1.result == "SUCCESS")
                {
                    KDInterProcess.SMN_GARTEDOR_DEVICE_INFO_ENTRY entry = XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(request.identification_information, resp1, resp2);
                    if (statusMonitorSender.SendSmnDeviceInfo(entry))
                    {
                        KDDeviceStatusNoEvent.get_alert_informationResponse resp3 = deviceInfoController.GetAlertInformation();
                        if (resp3.result == "SUCCESS")
                        {
                            KDInterProcess.SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY alertEntry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(request.identification_information, resp3.information);

                            if (statusMonitorSender.SendSmnDeviceAlertEvent(alertEntry))
                            {
                                Subscribe();
                                KDInterProcess.SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY gartedorJobStatusEntry = null;
                                while (gartedorJobStatusQueue.Count > 0)
                                {
                                    gartedorJobStatusEntry = gartedorJobStatusQueue.Dequeue();
                                    if (!statusMonitorSender.SendSmnJobStatusEvent(gartedorJobStatusEntry))
                                    {
                                        logger.Error("NetworkMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                                        Destroy();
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
                                    }
                                }
                            }
                            else
                            {
                                logger.Error("NetworkMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                                Destroy();
                            }

                        }
                        else
                        {
                            SendDisconnectionStatusToStatusMonitor();
                        }
                    }
                    else
                    {
                        logger.Error("NetworkMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                        Destroy();
                    }
                }
                else
                {
                    SendDisconnectionStatusToStatusMonitor();
                }

            }
            catch (NordeTiaDeviceControllerException e)
            {
                logger.Error("NetworkMonitoringSession::GartedorSmnDeviceInfo() :: ErrorCode = " + e.ErrorCode);
                SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorSmnDeviceInfo() [" + printerName + "]");
        }

        private void GartedorSmnAlertRefresh(KDInterProcess.GARTEDOR_SMN_ALERT_REFRESH_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorSmnAlertRefresh() [" + printerName + "]");

            try
            {
                KDDeviceStatusNoEvent.get_alert_informationResponse resp = deviceInfoController.GetAlertInformation();
                if (resp.result == "SUCCESS")
                {
                    KDInterProcess.SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY entry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(request.identification_information, resp.information);
                    if (!statusMonitorSender.SendSmnDeviceAlertEvent(entry))
                    {
                        logger.Error("NetworkMonitoringSession::GartedorSmnAlertRefresh() :: Failed to connect to status monitor.");
                        Destroy();
                    }
                }
                else
                {
                    SendDisconnectionStatusToStatusMonitor();
                }
            }
            catch(NordeTiaDeviceControllerException e)
            {
                logger.Error("NetworkMonitoringSession::GartedorSmnAlertRefresh() :: ErrorCode = " + e.ErrorCode);
                SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorSmnAlertRefresh() [" + printerName + "]");
        }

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

        private void SendDisconnectionStatusToStatusMonitor()
        {
            logger.Info("ENTER >>> SendDisconnectionStatusToStatusMonitor() [" + printerName + "]");
            KDInterProcess.SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY entry = null;
            KDInterProcess.IDENTIFICATION_ENTRY identificationEntry = new KDInterProcess.IDENTIFICATION_ENTRY();
            identificationEntry.printer_name = printerName;
            KDInterProcess.ALERT_INFORMATION_ENTRY[] alertInfoEntries = new KDInterProcess.ALERT_INFORMATION_ENTRY[1];
            alertInfoEntries[0] = new KDInterProcess.ALERT_INFORMATION_ENTRY();
            alertInfoEntries[0].priority = 0;
            alertInfoEntries[0].prioritySpecified = true;
            alertInfoEntries[0].type = "ERROR";
            alertInfoEntries[0].status_identifier = "-1";

            entry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(identificationEntry, alertInfoEntries);
            if (!statusMonitorSender.SendSmnDeviceAlertEvent(entry))
            {
                logger.Error("NetworkMonitoringSession::SendDisconnectionStatusToStatusMonitor() :: Failed to connect to status monitor.");
                Destroy();
            }

            logger.Info("LEAVE <<< SendDisconnectionStatusToStatusMonitor()");
        }
   
        public override void OnDriverInfoUpdate(object obj, string regPath)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::OnDriverInfoUpdate()");

            if (PrinterDriverInfoManager.GetInstance().GetPrinterDriverInfoByPrinterName(printerName) == null)
            {
                logger.Info("OnDriverInfoUpdate() :: SendDisconnectionStatusToStatusMonitor()");
                SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::OnDriverInfoUpdate() [" + printerName + "]");

        }

        public override void SendNordeTiaMessage(string XMLmessage)
        {
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendNordeTiaMessage() [" + printerName + "]");
                Object obj = InterpretMessage(XMLmessage);

                if (obj != null)
                {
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
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendJobStatusMessage() [" + printerName + "]");
                JobInfo jobInfo;

                //IDに対応する Jobがリストにいるかどうか
                if (request.job_status_informationEvent.information.identification_information != null &&
                    listJobInfo.TryGetValue(request.job_status_informationEvent.information.identification_information.job_reference_id, out jobInfo))
                {
                    //job番号も保存しておく
                    jobInfo.JobNumber = request.job_status_informationEvent.information.identification_information.job_number;
                }

                //このジョブの終了を確認
                if (request.job_status_informationEvent.information.job_status.status == "COMPLETED" &&
                     request.job_status_informationEvent.information.identification_information != null &&
                    listJobInfo.TryGetValue(request.job_status_informationEvent.information.identification_information.job_reference_id, out jobInfo))
                {
                    jobInfo.IsFinished = true;
                }

                DebugLogJobList();
                KDInterProcess.SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY entry = null;
                string status = null;
                string completeInformation = null;
                int printedPages = 0;
                bool printedPagesSpecified = false;
                string jobReferenceId = request.job_status_informationEvent.information.identification_information.job_reference_id;

                if (request.job_status_informationEvent.information.job_status != null)
                {
                    status = request.job_status_informationEvent.information.job_status.status;
                    completeInformation = request.job_status_informationEvent.information.job_status.complete_information;
                }
                if (request.job_status_informationEvent.information.optional_information != null)
                {
                    printedPages = request.job_status_informationEvent.information.optional_information.printed_pages;
                    printedPagesSpecified = request.job_status_informationEvent.information.optional_information.printed_pagesSpecified;
                }

                if (!isGartedorSmnDeviceInfoCalled)
                {
                    entry = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(printerName, request.job_status_informationEvent.information.identification_information.job_name, jobReferenceId, status, completeInformation, printedPages, printedPagesSpecified);
                    gartedorJobStatusQueue.Enqueue(entry);
                }
                else
                {
                    if (request.job_status_informationEvent.information.identification_information.job_reference_id == null)
                    {
                        return;
                    }
                    entry = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(printerName, request.job_status_informationEvent.information.identification_information.job_name, jobReferenceId, status, completeInformation, printedPages, printedPagesSpecified);
                    if (!statusMonitorSender.SendSmnJobStatusEvent(entry))
                    {
                        logger.Error("NetworkMonitoringSession::SendJobStatusMessage() :: Failed to connect to status monitor.");
                        Destroy();
                    }
                }
                logger.Info("LEAVE <<< NetworkMonitoringSession::SendJobStatusMessage() [" + printerName + "]");
            }
        }

        public override void SendDeviceDiscoveryMessage()
        {
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendDeviceDiscoveryMessage() [" + printerName + "]");

                try
                {
                    KDDeviceInformation.get_device_identification_informationResponse getDeviceIdentificationInformationResponse = deviceInfoController.GetDeviceIdentificationInformation();
                    KDDeviceInformation.get_device_constitution_informationResponse getDeviceConstitutionInformationResponse = deviceInfoController.GetDeviceConstitutionInformation();

                    KDInterProcess.IDENTIFICATION_ENTRY identificationEntry = new KDInterProcess.IDENTIFICATION_ENTRY();
                    identificationEntry.printer_name = printerName;

                    KDInterProcess.SMN_GARTEDOR_DEVICE_INFO_ENTRY devInfoEntry = XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(identificationEntry, getDeviceIdentificationInformationResponse, getDeviceConstitutionInformationResponse);
                    if (!statusMonitorSender.SendSmnDeviceInfo(devInfoEntry))
                    {
                        Destroy();
                        logger.Error("NetworkMonitoringSession::SendDeviceDiscoveryMessage() :: Failed to connect to status monitor.");
                        return;
                    }

                    //GetEventedStatus
                    Subscribe();

                    //GetStatus
                    KDDeviceStatusNoEvent.get_alert_informationResponse getAlertInformationResponse = deviceInfoController.GetAlertInformation();
                    KDInterProcess.SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY devAlertEventEntry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(identificationEntry, getAlertInformationResponse.information);
                    if (!statusMonitorSender.SendSmnDeviceAlertEvent(devAlertEventEntry))
                    {
                        Destroy();
                        logger.Error("NetworkMonitoringSession::SendDeviceDiscoveryMessage() :: Failed to connect to status monitor.");
                    }

                    CheckUnfinishedJob();

                }
                catch (NordeTiaDeviceControllerException e)
                {
                    SendDisconnectionStatusToStatusMonitor();
                    logger.Error("NetworkMonitoringSession::SendDeviceDiscoveryMessage() :: Error Code : " + e.ErrorCode);
                }
                finally
                {
                    logger.Info("LEAVE <<< NetworkMonitoringSession::SendDeviceDiscoveryMessage() [" + printerName + "]");
                }
            }
        }

        public override void SendDeviceAlertMessage(KDDeviceStatus.device_alert_informationEvent1 request)
        {
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendDeviceAlertMessage() [" + printerName + "]");
                KDInterProcess.SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY entry = null;
                KDInterProcess.IDENTIFICATION_ENTRY identificationEntry = new KDInterProcess.IDENTIFICATION_ENTRY();

                identificationEntry.printer_name = printerName;
                entry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(identificationEntry, request.device_alert_informationEvent.information.information, request.device_alert_informationEvent.information.input_tray_remain_information, request.device_alert_informationEvent.information.toner_remain_information);
                if (!statusMonitorSender.SendSmnDeviceAlertEvent(entry))
                {
                    logger.Error("NetworkMonitoringSession::SendDeviceAlertMessage() :: Failed to connect to status monitor.");
                    Destroy();
                }

                logger.Info("LEAVE <<< NetworkMonitoringSession::SendDeviceAlertMessage() [" + printerName + "]");
            }
        }

        public override void Destroy()
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::Destroy() [" + printerName + "]");
            try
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
                NetworkChange.NetworkAvailabilityChanged -= new NetworkAvailabilityChangedEventHandler(OnNetworkAvailabilityChanged);

                timer.Elapsed -= ListenConnectivity;
                timer.Stop();
                listJobInfo.Clear();

                isDestroy = true;
                deviceInfoController = null;
                jobStatusController = null;
                languageMonitorSender = null;
                statusMonitorSender = null;

            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::Destroy() [" + printerName + "]");
        }

        private void CheckUnfinishedJob()
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::CheckUnfinishedJob() [" + printerName + "]");

            JobInfo jobInfo;
            int i = 0;

            logger.Info("Checking unfinished jobs.");
            for (int j = 0; j < listJobInfo.Count; j++)
            {
                jobInfo = listJobInfo.ElementAt(j).Value;
                if (!jobInfo.IsFinished)
                {
                    logger.Info("[" + (++i) + "]" + "Unfinished job reference id  : " + jobInfo.JobReferenceID);
                    try
                    {
                        KDInterProcess.SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY entry = null;
                        KDLogInformationNoEvent.search_job_log_by_reference_idResponse resp = jobStatusController.SearchJobLogByReferenceID(jobInfo.JobReferenceID, jobInfo.JobNumber);
                        string jobName = "";
                        string completeInformation = "LOST";


                        if (resp.print_job_log != null)
                        {
                            jobName = resp.print_job_log.common.job_name;
                            if (!String.IsNullOrEmpty(resp.print_job_log.common.job_result))
                            {
                                completeInformation = resp.print_job_log.common.job_result;
                            }
                            jobInfo.IsFinished = true;
                        }
                        else if (resp.store_job_log != null)
                        {
                            jobName = resp.store_job_log.common.job_name;
                            if (!String.IsNullOrEmpty(resp.store_job_log.common.job_result))
                            {
                                completeInformation = resp.store_job_log.common.job_result;
                            }
                            jobInfo.IsFinished = true;
                        }

                        if (jobInfo.IsFinished)
                        {
                            entry = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(
                                printerName, jobName, jobInfo.JobReferenceID, "COMPLETED", completeInformation, 0, false);
                        }

                        if (!statusMonitorSender.SendSmnJobStatusEvent(entry))
                        {
                            logger.Error("NetworkMonitoringSession::CheckUnfinishedJob() :: Failed to connect to status monitor.");
                            Destroy();
                        }
                    }
                    catch (NordeTiaDeviceControllerException e)
                    {
                        logger.Error("NetworkMonitoringSession::CheckUnfinishedJob() :: Error Code : " + e.ErrorCode);
                        if (e.ErrorCode == NordeTiaDeviceControllerErrorCode.CommunicationError)
                        {
                            break;
                        }
                    }
                }
            }
            logger.Info("LEAVE <<< NetworkMonitoringSession::CheckUnfinishedJob() [" + printerName + "]");
        }
    }
}
