using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.WCFContractData;
using NordeTia.MessageBroker.XSDContractData;
using log4net;

namespace NordeTia.PrintSession
{
    /// <summary>
    /// Local print session of a printer driver with a network port (TCP/IP, WSD, IPP).
    /// The job status and device alert events come from the device (WS-Eventing), the device
    /// information, alerts, job logs and job cancel are asked from the device's web services.
    /// </summary>
    public class LocalNetPrintSession : LocalPrintSession
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(LocalNetPrintSession));

        private DeviceInfoController deviceInfoController;
        private JobStatusController jobStatusController;
        private System.Timers.Timer timer;

        public LocalNetPrintSession(PrinterDriver _printerDriver) : base(_printerDriver)
        {
            logger.Info("CREATE >>> LocalNetPrintSession(" + printerName + ")");
            string printerAddress = printerDriver.Printer.Device.DeviceAddress;

            // Both controllers talk to the device at its DeviceAddress.
            deviceInfoController = new DeviceInfoController(printerAddress);
            jobStatusController = new JobStatusController(printerAddress);

            timer = new System.Timers.Timer();
            // 2 * 60 * 1000 = 120000 ms, so a connectivity probe runs every two minutes. Elapsed
            // is raised on a thread-pool thread, outside the lock(this) used by the device event
            // handlers.
            timer.Interval = 2 * 60 * 1000;
            timer.Elapsed += new ElapsedEventHandler(ListenConnectivity);
            timer.Start();
        }

        private string printerName
        {
            get { return printerDriver.PrinterName; }
        }

        public void ListenConnectivity(Object source, ElapsedEventArgs e)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::ListenConnectivity() [" + printerName + "]");
            try
            {
                // The response is not used; the call is only a probe. Only a controller exception
                // counts as lost connectivity.
                deviceInfoController.GetServiceInformation();
            }
            catch (NordeTiaDeviceControllerException ex)
            {
                logger.Error("NetworkMonitoringSession::ListenConnectivity() :: Printer Name = " + printerName + "GetServiceInformation() failed. Errorcode = " + ex.ErrorCode);
                SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::ListenConnectivity() [" + printerName + "]");
        }

        public override void JobPageRead(GARTEDOR_LNM_PAGE_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorLnmPage() [" + printerName + "]");
            
            JobInfo jobInfo;
            // Pages are counted only for jobs already in jobCache. Events without a reference ID
            // or for unknown jobs are ignored.
            if (request.identification_information.job_reference_id != null &&
                jobCache.TryGetValue(request.identification_information.job_reference_id, out jobInfo))
            { 
                jobInfo.TotalPage++;
            }

            DebugLogJobList();

            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorLnmPage() [" + printerName + "]");
        }

        public override void SetJobUserInfo(GARTEDOR_LNM_USER_INFO_ENTRY entry)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorLnmUserInfo() [" + printerName + "]");

            JobInfo jobInfo;
            // The job must be known and user_information present; userid and password are each
            // optional.
            if (entry.identification_information.job_reference_id != null
                && jobCache.TryGetValue(entry.identification_information.job_reference_id, out jobInfo)
                && entry.user_information != null)
            {
                if (entry.user_information.userid != null)
                {
                    jobInfo.LoginName = entry.user_information.userid;
                    // One leading and one trailing quote are removed, each on its own. "\"user1\""
                    // and "\"user1" both become user1. A lone "\"" becomes an empty string,
                    // because after the first cut EndsWith is false on it.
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
                    // Same quote stripping as for the login name. The password is kept for
                    // CancelJob and is not logged.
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

        public override void CancelJob(GARTEDOR_SMN_CANCEL_JOB_ENTRY request, bool isSMMessage, String clientAddress)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorSmnCancelJob() [" + printerName + "]");

            try
            {
                JobInfo jobInfo;
                if (jobCache.TryGetValue(request.identification_information.job_reference_id, out jobInfo))
                {
                    // The device is given the login name and password stored by SetJobUserInfo for
                    // this job.
                    jobStatusController.CancelJob(jobInfo.JobReferenceID, jobInfo.LoginName, jobInfo.LoginPassword);
                }
                else
                {
                    logger.Info("NetworkMonitoringSession::GartedorSmnCancelJob() :: There is no JobInfo in JobInfoDictionary! reference ID = " + request.identification_information.job_reference_id);
                }
            }
            catch (NordeTiaDeviceControllerException e)
            {
                logger.Error("NetworkMonitoringSession::GartedorSmnCancelJob() :: CancelJob() failded. ErrorCode = " + e.ErrorCode);
                // Only a communication error shows the device as disconnected. Other error codes
                // are logged and nothing else happens.
                if (e.ErrorCode == NordeTiaDeviceControllerErrorCode.CommunicationError)
                {
                    SendDisconnectionStatusToStatusMonitor();
                }
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::GartedorSmnCancelJob() [" + printerName + "]");
        }

        public override void SetUSBDeviceInfo(GARTEDOR_LNM_DEVICE_INFO_ENTRY o)
        {
            // USB-only messages are logged and ignored, as this session's device is on the
            // network.
            logger.Warn("SetUSBDeviceInfo is not supported in Network Devices");
        }

        public override void UsbJobStatus(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o)
        {
            logger.Warn("Usb Job Status Event is not supported in Network Devices");
        }

        public override void UsbDeviceAlert(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o)
        {
            logger.Warn("Usb Device Alert Event is not supported in Network Devices");
        }

        /// <summary>
        /// The status monitor (isSMMessage) or a print client asks for the device information:
        /// the status monitor gets what was kept until now; the device information itself is
        /// asked from the device in SetNetDeviceInfo.
        /// </summary>
        public override void GetDeviceInfo(GARTEDOR_SMN_DEVICE_INFO_ENTRY o, bool isSMMessage, String clientAddress)
        {
            logger.Info("==>> GetDeviceInfo (" + printerName + ")");
            try
            {
                if (isSMMessage)
                {
                    // The status monitor proxy is created on its first request.
                    if (printLocalProxy == null)
                    {
                        printLocalProxy = new NotificationUI(printerName, false);
                    }
                    printLocalProxy.DeviceInfoCalled = true;

                    try
                    {
                        // re-notify the device alert and job status information
                        // because Printer Monitor can be restarted.
                        printLocalProxy.ReNotifyJobStatusInfo();
                        printLocalProxy.ReNotifyDeviceAlert();
                        printLocalProxy.ReNotifyPageSent();
                    }
                    catch (GARTEDOR_StatusMonitorCommunicationException e)
                    {
                        logger.Error(e.ToString());
                        // After a failed re-notify the proxy is dropped, and ExitWhenNobodyListens
                        // is given the request's identification.
                        printLocalProxy = null;
                        ExitWhenNobodyListens(o.identification_information);
                    }
                }
                else
                {
                    ProducePrintClientProxy(clientAddress);
                }
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                // Any other exception here, including one from ProducePrintClientProxy, shuts the
                // session down.
                Shutdown();
            }

            logger.Info("==<< GetDeviceInfo");
        }

        public override void SetNetDeviceInfo(IDENTIFICATION_ENTRY idEntry)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorSmnDeviceInfo() [" + printerName + "]");
            
            try
            {
                KDDeviceInformation.get_device_identification_informationResponse identificationResponse = deviceInfoController.GetDeviceIdentificationInformation();
                KDDeviceInformation.get_device_constitution_informationResponse constitutionResponse = deviceInfoController.GetDeviceConstitutionInformation();
                // Both calls must return "SUCCESS". Any other result, or a controller exception,
                // shows the device as disconnected.
                if (identificationResponse.result == constitutionResponse.result && identificationResponse.result == "SUCCESS")
                {
                    SMN_GARTEDOR_DEVICE_INFO_ENTRY entry = XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(idEntry, identificationResponse, constitutionResponse);
                    if (SendSmnDeviceInfo(entry))
                    {
                        KDDeviceStatusNoEvent.get_alert_informationResponse alertResponse = deviceInfoController.GetAlertInformation();
                        if (alertResponse.result == "SUCCESS")
                        {
                            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY alertEntry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(idEntry, alertResponse.information);

                            // Device info goes first, then the alerts. Only when both reach the
                            // status monitor are alert events subscribed and the print clients
                            // told, with the same alert entry.
                            if (SendSmnDeviceAlertEvent(alertEntry))
                            {
                                Subscribe();
                                ForwardNetDeviceInfo(idEntry, identificationResponse, constitutionResponse, alertEntry);
                            }
                            else
                            {
                                logger.Error("NetworkMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                                // False means neither the status monitor nor a print client is
                                // left, so the session ends.
                                Dispose();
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
                        Dispose();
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

        public override void AlertRefresh(GARTEDOR_SMN_ALERT_REFRESH_ENTRY request)
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::GartedorSmnAlertRefresh() [" + printerName + "]");

            try
            {
                KDDeviceStatusNoEvent.get_alert_informationResponse resp = deviceInfoController.GetAlertInformation();
                if (resp.result == "SUCCESS")
                {
                    SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY entry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(request.identification_information, resp.information);
                    if (!SendSmnDeviceAlertEvent(entry))
                    {
                        logger.Error("NetworkMonitoringSession::GartedorSmnAlertRefresh() :: Failed to connect to status monitor.");
                        Dispose();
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

        private void SendDisconnectionStatusToStatusMonitor()
        {
            logger.Info("ENTER >>> SendDisconnectionStatusToStatusMonitor() [" + printerName + "]");
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY entry = null;
            IDENTIFICATION_ENTRY identificationEntry = new IDENTIFICATION_ENTRY();
            identificationEntry.printer_name = printerName;
            // A single ERROR entry with priority 0. prioritySpecified is set so that priority 0 is
            // sent rather than treated as absent. The identification carries only the printer
            // name.
            ALERT_INFORMATION_ENTRY[] alertInfoEntries = new ALERT_INFORMATION_ENTRY[1];
            alertInfoEntries[0] = new ALERT_INFORMATION_ENTRY();
            alertInfoEntries[0].priority = 0;
            alertInfoEntries[0].prioritySpecified = true;
            alertInfoEntries[0].type = "ERROR";
            alertInfoEntries[0].status_identifier = "-1";

            entry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(identificationEntry, alertInfoEntries);
            if (!SendSmnDeviceAlertEvent(entry))
            {
                logger.Error("NetworkMonitoringSession::SendDisconnectionStatusToStatusMonitor() :: Failed to connect to status monitor.");
                Dispose();
            }

            logger.Info("LEAVE <<< SendDisconnectionStatusToStatusMonitor()");
        }

        public override void PrinterDriverInfoUpdated()
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::OnDriverInfoUpdate()");

            // When the driver is no longer in the driver cache, the device is shown as
            // disconnected. The session itself is not disposed here.
            if (PrinterDriverManager.Singleton.GetPrinterDriverFromCache(printerName) == null)
            {
                logger.Info("OnDriverInfoUpdate() :: SendDisconnectionStatusToStatusMonitor()");
                SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::OnDriverInfoUpdate() [" + printerName + "]");

        }

        public override void NetJobStatus(KDJobManagement.job_status_informationEvent1 request)
        {
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendJobStatusMessage() [" + printerName + "]");
                // This lock is shared with DeviceDiscovered and NetDeviceAlert, so these device
                // events are handled one at a time. ListenConnectivity and the other handlers do
                // not take it. The job number stored below is passed with the reference ID to
                // SearchJobLogByReferenceID in CheckUnfinishedJob.
                JobInfo jobInfo = null;

                //IDに対応する Jobがリストにいるかどうか
                if (request.job_status_informationEvent.information.identification_information != null &&
                    jobCache.TryGetValue(request.job_status_informationEvent.information.identification_information.job_reference_id, out jobInfo))
                {
                    //job番号も保存しておく
                    jobInfo.JobNumber = request.job_status_informationEvent.information.identification_information.job_number;
                }

                //このジョブの終了を確認
                if (request.job_status_informationEvent.information.job_status != null &&
                    request.job_status_informationEvent.information.job_status.status == "COMPLETED" &&
                     request.job_status_informationEvent.information.identification_information != null &&
                    jobCache.TryGetValue(request.job_status_informationEvent.information.identification_information.job_reference_id, out jobInfo))
                {
                    // A finished job is skipped by CheckUnfinishedJob, so the device's job log is
                    // not asked about it again.
                    jobInfo.IsFinished = true;
                }

                DebugLogJobList();
                SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY entry = null;
                string status = null;
                string completeInformation = null;
                // These stay 0 and false when the event has no optional_information.
                int printedPages = 0;
                bool printedPagesSpecified = false;
                string jobReferenceId = request.job_status_informationEvent.information.identification_information != null ?
                    request.job_status_informationEvent.information.identification_information.job_reference_id : null;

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

                // Jobs sent from a print client address go only to that client; the status monitor
                // is not told.
                if (jobInfo != null && IsPrintClientAddress(jobInfo.ClientAddress))
                {
                    ForwardNetJobStatus(jobInfo.ClientAddress, request);
                }
                else
                {
                    // Without a reference ID the status monitor is not notified at all.
                    if (jobReferenceId == null)
                    {
                        return;
                    }
                    entry = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(printerName, request.job_status_informationEvent.information.identification_information.job_name, jobReferenceId, status, completeInformation, printedPages, printedPagesSpecified);
                    if (!SendSmnJobStatusEvent(entry))
                    {
                        logger.Error("NetworkMonitoringSession::SendJobStatusMessage() :: Failed to connect to status monitor.");
                        Dispose();
                    }
                }
                logger.Info("LEAVE <<< NetworkMonitoringSession::SendJobStatusMessage() [" + printerName + "]");
            }
        }

        public void DeviceDiscovered()
        {
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendDeviceDiscoveryMessage() [" + printerName + "]");

                try
                {
                    KDDeviceInformation.get_device_identification_informationResponse getDeviceIdentificationInformationResponse = deviceInfoController.GetDeviceIdentificationInformation();
                    KDDeviceInformation.get_device_constitution_informationResponse getDeviceConstitutionInformationResponse = deviceInfoController.GetDeviceConstitutionInformation();

                    IDENTIFICATION_ENTRY identificationEntry = new IDENTIFICATION_ENTRY();
                    identificationEntry.printer_name = printerName;

                    SMN_GARTEDOR_DEVICE_INFO_ENTRY devInfoEntry = XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(identificationEntry, getDeviceIdentificationInformationResponse, getDeviceConstitutionInformationResponse);
                    if (!SendSmnDeviceInfo(devInfoEntry))
                    {
                        // Disposed, and the rest of discovery is skipped, when nobody follows the
                        // session any more.
                        Dispose();
                        logger.Error("NetworkMonitoringSession::SendDeviceDiscoveryMessage() :: Failed to connect to status monitor.");
                        return;
                    }

                    //GetEventedStatus
                    Subscribe();

                    //GetStatus
                    KDDeviceStatusNoEvent.get_alert_informationResponse getAlertInformationResponse = deviceInfoController.GetAlertInformation();
                    // Alert state is fetched after subscribing. Subscribe reports its own failures
                    // as a disconnection, and discovery goes on.
                    SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY devAlertEventEntry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(identificationEntry, getAlertInformationResponse.information);
                    if (!SendSmnDeviceAlertEvent(devAlertEventEntry))
                    {
                        Dispose();
                        logger.Error("NetworkMonitoringSession::SendDeviceDiscoveryMessage() :: Failed to connect to status monitor.");
                    }

                    // Runs even when the alert could not be sent. Jobs that ended while the device
                    // was not seen get their final status here.
                    CheckUnfinishedJob();

                }
                catch (NordeTiaDeviceControllerException e)
                {
                    // A controller exception anywhere above shows the device as disconnected.
                    SendDisconnectionStatusToStatusMonitor();
                    logger.Error("NetworkMonitoringSession::SendDeviceDiscoveryMessage() :: Error Code : " + e.ErrorCode);
                }
                finally
                {
                    logger.Info("LEAVE <<< NetworkMonitoringSession::SendDeviceDiscoveryMessage() [" + printerName + "]");
                }
            }
        }

        public override void NetDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 request)
        {
            lock (this)
            {
                logger.Info("ENTER >>> NetworkMonitoringSession::SendDeviceAlertMessage() [" + printerName + "]");
                SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY entry = null;
                IDENTIFICATION_ENTRY identificationEntry = new IDENTIFICATION_ENTRY();
                // Print clients get the alert before the status monitor. They still receive it
                // when the status monitor send fails and the session is disposed.
                ForwardNetDeviceAlert(request);

                identificationEntry.printer_name = printerName;
                entry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(identificationEntry, request.device_alert_informationEvent.information.information, request.device_alert_informationEvent.information.input_tray_remain_information, request.device_alert_informationEvent.information.toner_remain_information);
                if (!SendSmnDeviceAlertEvent(entry))
                {
                    logger.Error("NetworkMonitoringSession::SendDeviceAlertMessage() :: Failed to connect to status monitor.");
                    Dispose();
                }

                logger.Info("LEAVE <<< NetworkMonitoringSession::SendDeviceAlertMessage() [" + printerName + "]");
            }
        }

        public override void Dispose()
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::Destroy() [" + printerName + "]");
            try
            {
                // The handler is removed before Stop so that later ticks do not run
                // ListenConnectivity against the controllers nulled below.
                timer.Elapsed -= ListenConnectivity;
                timer.Stop();
                jobCache.Clear();

                // Dispose is reached from many failure paths and can run more than once. The
                // null-conditional calls and the nulling keep a second run from disposing the
                // controllers again.
                deviceInfoController?.Dispose();
                jobStatusController?.Dispose();
                deviceInfoController = null;
                jobStatusController = null;

            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            logger.Info("LEAVE <<< NetworkMonitoringSession::Destroy() [" + printerName + "]");
            // base.Dispose runs even when the cleanup above throws, since that exception is only
            // logged.
            base.Dispose();
        }

        private void CheckUnfinishedJob()
        {
            logger.Info("ENTER >>> NetworkMonitoringSession::CheckUnfinishedJob() [" + printerName + "]");

            JobInfo jobInfo;
            int i = 0;

            logger.Info("Checking unfinished jobs.");
            // The count is read on every pass. A Dispose inside the loop clears jobCache, so the
            // loop ends right after it. ElementAt walks the cache in its enumeration order to
            // reach index j.
            for (int j = 0; j < jobCache.Count; j++)
            {
                jobInfo = jobCache.ElementAt(j).Value;
                if (!jobInfo.IsFinished)
                {
                    logger.Info("[" + (++i) + "]" + "Unfinished job reference id  : " + jobInfo.JobReferenceID);
                    try
                    {
                        SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY entry = null;
                        KDLogInformationNoEvent.search_job_log_by_reference_idResponse resp = jobStatusController.SearchJobLogByReferenceID(jobInfo.JobReferenceID, jobInfo.JobNumber);
                        string jobName = "";
                        // Stays "LOST" when the log has no job_result. For example, a print log
                        // with an empty result is still reported as COMPLETED with "LOST".
                        string completeInformation = "LOST";


                        // A print log wins over a store log when both are present.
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

                        // When neither a print log nor a store log is found, entry stays null.
                        // SendSmnJobStatusEvent then returns true without sending, so the job
                        // keeps IsFinished false and is looked up again on the next check.
                        if (jobInfo.IsFinished)
                        {
                            // Page count 0 with printedPagesSpecified false, so a job found only
                            // in the logs reaches the status monitor without a page number.
                            entry = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(
                                printerName, jobName, jobInfo.JobReferenceID, "COMPLETED", completeInformation, 0, false);
                        }

                        if (!SendSmnJobStatusEvent(entry))
                        {
                            logger.Error("NetworkMonitoringSession::CheckUnfinishedJob() :: Failed to connect to status monitor.");
                            Dispose();
                        }
                    }
                    catch (NordeTiaDeviceControllerException e)
                    {
                        logger.Error("NetworkMonitoringSession::CheckUnfinishedJob() :: Error Code : " + e.ErrorCode);
                        if (e.ErrorCode == NordeTiaDeviceControllerErrorCode.CommunicationError)
                        {
                            // A communication error means the device cannot be reached, so the
                            // remaining jobs are not asked for. Any other error code only skips
                            // the current job.
                            break;
                        }
                    }
                }
            }
            logger.Info("LEAVE <<< NetworkMonitoringSession::CheckUnfinishedJob() [" + printerName + "]");
        }

        /// <summary>
        /// The network is back: look for the jobs that ended while it was away.
        /// </summary>
        public void NetworkResumed()
        {
            logger.Info("NetworkResumed [" + printerName + "]");
            CheckUnfinishedJob();
        }

        /// <summary>
        /// The network is lost: the status monitor shows the device as disconnected.
        /// </summary>
        public void NetworkUnavailable()
        {
            logger.Info("NetworkUnavailable [" + printerName + "]");
            SendDisconnectionStatusToStatusMonitor();
        }

        /// <summary>
        /// Subscribes the device of this printer to device alert events.
        /// </summary>
        private void Subscribe()
        {
            try
            {
                NetworkPrinter networkPrinter = printerDriver.Printer as NetworkPrinter;
                if (networkPrinter != null)
                {
                    // Only a NetworkPrinter subscribes; for any other printer type this does
                    // nothing. Any exception shows the device as disconnected.
                    networkPrinter.NetworkDevice.SubscribeToDeviceAlert();
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                SendDisconnectionStatusToStatusMonitor();
            }
        }

        private void DebugLogJobList()
        {
            foreach (JobInfo jobInfo in jobCache.Values)
            {
                logger.Debug("Job [" + jobInfo.JobReferenceID + "] pages = " + jobInfo.TotalPage + ", finished = " + jobInfo.IsFinished);
            }
        }

        private bool SendSmnPage(SMN_GARTEDOR_PAGE_ENTRY o)
        {
            return NotifyStatusMonitor(delegate { printLocalProxy.NotifyPageSent(o); });
        }

        private bool SendSmnDeviceInfo(SMN_GARTEDOR_DEVICE_INFO_ENTRY o)
        {
            return NotifyStatusMonitor(delegate { printLocalProxy.NotifyDeviceInfo(o); });
        }

        private bool SendSmnDeviceAlertEvent(SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY o)
        {
            return NotifyStatusMonitor(delegate { printLocalProxy.NotifyDeviceAlert(o); });
        }

        private bool SendSmnJobStatusEvent(SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY o)
        {
            // A null entry is a no-op that counts as success. CheckUnfinishedJob relies on this
            // for jobs whose log is not there yet.
            if (o == null)
            {
                return true;
            }
            return NotifyStatusMonitor(delegate { printLocalProxy.NotifyJobStatusInfo(o); });
        }

        /// <summary>
        /// Passes a message to the status monitor. Returns false when nobody follows the session any more.
        /// </summary>
        private bool NotifyStatusMonitor(Action notify)
        {
            // With no status monitor proxy there is nothing to notify, and that counts as success
            // so callers do not dispose.
            if (!HasPrintLocal())
            {
                return true;
            }

            try
            {
                notify();
                return true;
            }
            catch (GARTEDOR_StatusMonitorCommunicationException e)
            {
                logger.Error(e.ToString());
                // The broken proxy is dropped. The session is still wanted while a print client
                // remains, and callers dispose only when this returns false.
                printLocalProxy = null;
                return HasPrintClient();
            }
        }

        private void ForwardNetDeviceInfo(IDENTIFICATION_ENTRY idEntry,
            KDDeviceInformation.get_device_identification_informationResponse idInfo,
            KDDeviceInformation.get_device_constitution_informationResponse constInfo,
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY alertInfo)
        {
            PrintClientNetDeviceInfoData data = new PrintClientNetDeviceInfoData();
            data.IDEntry = idEntry;
            data.IDInfo = idInfo;
            data.ConstInfo = constInfo;
            data.AlertInfo = alertInfo;

            // The proxy list is copied first because DeletePrintClientProxy removes entries during
            // the loop. A failing client is dropped and the rest still get the data.
            foreach (PrintClientProxy printClientProxy in printClientProxyList.Values.ToList())
            {
                try
                {
                    printClientProxy.gartedor_net_device_info(data);
                }
                catch (GARTEDOR_PrintClientCommunicationException e)
                {
                    logger.Error(e.ToString());
                    DeletePrintClientProxy(printClientProxy.ClientAddress);
                }
            }
        }

        private void ForwardNetJobStatus(String clientAddress, KDJobManagement.job_status_informationEvent1 o)
        {
            PrintClientJobStatusInfoData data = new PrintClientJobStatusInfoData();
            data.O = o;
            data.PrinterName = printerName;
            try
            {
                ProducePrintClientProxy(clientAddress).OnJobStatusInfoEvent(data);
            }
            catch (GARTEDOR_PrintClientCommunicationException e)
            {
                logger.Error(e.ToString());
                // A client that cannot be reached is removed. The status monitor is not told in
                // its place.
                DeletePrintClientProxy(clientAddress);
            }
        }

        private void ForwardNetDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 o)
        {
            PrintClientDeviceAlertData data = new PrintClientDeviceAlertData();
            data.O = o;
            data.PrinterName = printerName;

            // Copied for the same reason as in ForwardNetDeviceInfo: failing clients are removed
            // inside the loop.
            foreach (PrintClientProxy printClientProxy in printClientProxyList.Values.ToList())
            {
                try
                {
                    printClientProxy.OnDeviceAlertEvent(data);
                }
                catch (GARTEDOR_PrintClientCommunicationException e)
                {
                    logger.Error(e.ToString());
                    DeletePrintClientProxy(printClientProxy.ClientAddress);
                }
            }
        }
    }
}
