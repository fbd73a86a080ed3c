/*
 * USB session that handles interprocess XML messages. SendNordeTiaMessage parses each one under a
 * lock and dispatches on its exact type. Language-monitor messages (page, job sent, job status,
 * device info, device alert) are mapped by XMLMapperForSenders and forwarded to the status
 * monitor. Until the status monitor sends its own device-info request, job status events and
 * job-sent pages are queued, and device info that fails to send is kept in SmnGartedorDeviceInfo.
 * GartedorSmnDeviceInfo sets isGartedorSmnDeviceInfoCalled and flushes those buffers in order.
 * Most send failures end the session through Destroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NordeTia
{
    internal class USBMonitoringSession : AbstractMonitoringSession
    {
        /// <summary>
        /// Set only when sending device info to the status monitor fails. GartedorSmnDeviceInfo
        /// resends it when non-null.
        /// </summary>
        private KDInterProcess.SMN_GARTEDOR_DEVICE_INFO_ENTRY smnGartedorDeviceinfo;
        public KDInterProcess.SMN_GARTEDOR_DEVICE_INFO_ENTRY SmnGartedorDeviceInfo
        {
            get { return smnGartedorDeviceinfo; }
            set { smnGartedorDeviceinfo = value; }
        }

        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(USBMonitoringSession));

        /// <summary>
        /// Registering OnDriverInfoUpdate means driver registry changes reach this session from its
        /// creation onward.
        /// </summary>
        public USBMonitoringSession(string strPrinterName) : base(strPrinterName)
        {
            logger.Info("CREATE >>> USBMonitoringSession()");
            PrinterDriverInfoListener.GetInstance().Subscribe(this.OnDriverInfoUpdate);
        }

        #region ALVIMEX Service message handler

        /// <summary>
        /// LNM Page request : NordeTia --> StatusMonitor
        /// </summary>
        /// <param name="request"> LNM Page request </param>
        protected void GartedorLnmPage(KDInterProcess.GARTEDOR_LNM_PAGE_ENTRY request)
        {
            logger.Info("ENTER >>> USBMonitoringSession::GartedorLnmPage() [" + this.printerName + "]");

            XMLMapperForSenders.XMLMapGartedorLnmPageEntry(request.identification_information, request.page_count, request.page_countSpecified);

            // The page count is stored only when the job reference ID is non-null and found in
            // listJobInfo. GartedorLnmJobSent falls back to this value when its own count is zero.
            JobInfo jobInfo;
            if ((request.identification_information.job_reference_id != null)
               && (this.listJobInfo.TryGetValue(request.identification_information.job_reference_id, out jobInfo)))
            {
                jobInfo.TotalPage = request.page_count;
            }

            logger.Info("LEAVE <<< USBMonitoringSession::GartedorLnmPage() [" + this.printerName + "]");
        }

        /// <summary>
        /// Runs GarteDor LNM Job Sent
        /// if GartedorSmnDeviceInfo has not been called, the status will be buffered.
        /// Otherwise status will be sent to StatusMonitor.
        /// </summary>
        /// <param name="request"> ALVIMEX LNM job sent request</param>
        private void GartedorLnmJobSent(KDInterProcess.GARTEDOR_LNM_JOB_SENT_ENTRY request)
        {
            logger.Info("ENTER >>> USBMonitoringSession::GartedorLnmJobSent() [" + this.printerName + "]");

            JobInfo jobInfo;
            // The page count is chosen in three steps. It starts at 0, takes the job's TotalPage
            // if the job is known, and is replaced by request.page_count when that is above 0. For
            // example, TotalPage 5 with request 0 gives 5, and request 7 gives 7. An unknown job
            // with request 0 gives 0.
            int tmpPages = 0;

            if ((request.identification_information.job_reference_id != null)
               && (this.listJobInfo.TryGetValue(request.identification_information.job_reference_id, out jobInfo)))
            {
                tmpPages = jobInfo.TotalPage;
            }

            if(request.page_count > 0)
            {
                tmpPages = request.page_count;
            }

            // The mapped page entry is always marked as having a page count (true), even when the
            // count is 0.
            KDInterProcess.SMN_GARTEDOR_PAGE_ENTRY smnGartedorPG = XMLMapperForSenders.XMLMapGartedorLnmPageEntry(request.identification_information, tmpPages, true);

            // Before the status monitor's device-info request, entries wait in
            // gartedorSentPageQueue. GartedorSmnDeviceInfo flushes them after the job status
            // queue. The debug loop logs every queued job reference ID.
            if (!isGartedorSmnDeviceInfoCalled)
            {
                gartedorSentPageQueue.Enqueue(smnGartedorPG);

                for (int i = 0; i < gartedorSentPageQueue.Count; i++)
                {
                    logger.Debug("USBMonitoringSession::GartedorLnmJobSent() :: Unsent Sent Job Queue [" + i + "] : " + gartedorSentPageQueue.ElementAt(i).identification_information.job_reference_id);
                }
            }
            else
            {
                // Once the status monitor has made its request, a failed send ends the session.
                if (!statusMonitorSender.SendSmnPage(smnGartedorPG))
                {
                    logger.Error("USBMonitoringSession::GartedorLnmJobSent() :: Failed to connect to status monitor.");
                    Destroy();
                }
            }
            
            logger.Info("LEAVE <<< USBMonitoringSession::GartedorLnmJobSent() [" + this.printerName + "]");
        }

        /// <summary>
        /// LNM Device info request : NordeTia --> StatusMonitor
        /// </summary>
        /// <param name="request">  LNM Device info request </param>
        private void GartedorLnmDeviceInfo(KDInterProcess.GARTEDOR_LNM_DEVICE_INFO_ENTRY request)
        {
            logger.Info("ENTER >>> USBMonitoringSession::GartedorLnmDeviceInfo()");

            // On a successful send, "ON" status is also sent to the language monitor. On a failed
            // send, the mapped info is kept for GartedorSmnDeviceInfo to resend, and the session
            // is not destroyed.
            KDInterProcess.SMN_GARTEDOR_DEVICE_INFO_ENTRY smnGartedorDInfo = null;
            smnGartedorDInfo = XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(request.identification_information, request.information);

            if (statusMonitorSender.SendSmnDeviceInfo(smnGartedorDInfo))
            {
                KDInterProcess.LMN_GARTEDOR_DEVICE_STATUS_ENTRY gartedorSmnDeviceStatus = null;
                gartedorSmnDeviceStatus = XMLMapperForSenders.XMLMapGartedorLnmDeviceStatusEntry(request.identification_information, "ON");

                if (!languageMonitorSender.SendLmnGartedorDeviceStatus(gartedorSmnDeviceStatus))
                {
                    // The status monitor did accept the device info, so the language monitor
                    // failure is reported to it as a device alert.
                    SendDisconnectionStatusToStatusMonitor();
                }
            }
            else
            {
                this.SmnGartedorDeviceInfo = smnGartedorDInfo;
                logger.Info("USBMonitoringSession::GartedorLnmDeviceInfo() :: Failed to connect to status monitor. Device info is kept");
            }

            logger.Info("LEAVE <<< GartedorLnmDeviceInfo()");
        }

        /// <summary>
        /// Sends GARTEDOR DEVICE ERROR EVENT to StatusMonitor
        /// </summary>
        private void SendDisconnectionStatusToStatusMonitor()
        {
            logger.Info("ENTER >>> USBMonitoringSession::SendDisconnectionStatusToStatusMonitor()");
            // The alert carries only the printer name and code1 = -1 with its Specified flag set.
            // A failed send destroys the session.
            KDInterProcess.IDENTIFICATION_ENTRY identEntry = new KDInterProcess.IDENTIFICATION_ENTRY();
            KDInterProcess.USB_ALERT_INFORMATION_ENTRY usbAlert = new KDInterProcess.USB_ALERT_INFORMATION_ENTRY();
            identEntry.printer_name = printerName;
            usbAlert.code1 = -1;
            usbAlert.code1Specified = true;
            KDInterProcess.SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY gartedorSmnDvErrEvent = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(identEntry, usbAlert);
            if (!statusMonitorSender.SendSmnDeviceAlertEvent(gartedorSmnDvErrEvent))
            {
                logger.Error("USBMonitoringSession::SendDisconnectionStatusToStatusMonitor() :: Failed to connect to status monitor.");
                Destroy();
            }
            logger.Info("LEAVE <<< USBMonitoringSession::SendDisconnectionStatusToStatusMonitor()");
        }


        /// <summary>
        /// GARTEDOR SMN device info request : StatusMonitor --> NordeTia
        /// </summary>
        /// <param name="request"> GARTEDOR SMN deviceinfo request </param>
        private void GartedorSmnDeviceInfo(KDInterProcess.GARTEDOR_SMN_DEVICE_INFO_ENTRY request)
        {
            logger.Info("ENTER >>> GartedorSmnDeviceInfo()");

            // The flag is set before the buffers are flushed. Any message handled after this call
            // therefore goes straight to the status monitor instead of being queued.
            this.isGartedorSmnDeviceInfoCalled = true;
            if (this.SmnGartedorDeviceInfo != null)
            {
                // If resending the kept device info fails, the method returns at once, so the "ON"
                // status and both queues are left unsent.
                if (!statusMonitorSender.SendSmnDeviceInfo(this.SmnGartedorDeviceInfo))
                {
                    logger.Error("USBMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                    Destroy();
                    return;
                }
                logger.Info("USBMonitoringSession::GartedorSmnDeviceInfo() :: Device info from buffer was sent to Status Monitor.");
            }

            KDInterProcess.LMN_GARTEDOR_DEVICE_STATUS_ENTRY gartedorSmnDeviceStatus = null;
            gartedorSmnDeviceStatus = XMLMapperForSenders.XMLMapGartedorLnmDeviceStatusEntry(request.identification_information, "ON");
            // A language monitor failure is reported to the status monitor and does not stop the
            // flush below.
            if (!languageMonitorSender.SendLmnGartedorDeviceStatus(gartedorSmnDeviceStatus))
            {
                logger.Error("USBMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to language monitor.");
                SendDisconnectionStatusToStatusMonitor();
                // Don't need to Call Destroy() Here. Because when land on this method, We confirmed when our message arrive OK.  
            }

            KDInterProcess.SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY gartedorJobStatusEvent = null;

            // Job status events are drained before job-sent pages, each in FIFO order. On a failed
            // send, that item has already been dequeued; the session is destroyed and the
            // remaining items stay queued.
            while (this.gartedorJobStatusQueue.Count > 0)
            {
                gartedorJobStatusEvent = this.gartedorJobStatusQueue.Dequeue();

                if (!statusMonitorSender.SendSmnJobStatusEvent(gartedorJobStatusEvent))
                {
                    logger.Error("USBMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                    Destroy();
                    return;
                }
            }
            KDInterProcess.SMN_GARTEDOR_PAGE_ENTRY gartedorLnmPage = null;
            while (this.gartedorSentPageQueue.Count > 0)
            {
                gartedorLnmPage = this.gartedorSentPageQueue.Dequeue();

                if (!statusMonitorSender.SendSmnPage(gartedorLnmPage))
                {
                    logger.Error("USBMonitoringSession::GartedorSmnDeviceInfo() :: Failed to connect to status monitor.");
                    Destroy();
                    return;
                }
            }

            logger.Info("LEAVE <<< USBMonitoringSession::GartedorSmnDeviceInfo()");
        }

        /// <summary>
        /// LNM Job Status Event request : NordeTia --> StatusMonitor
        /// </summary>
        /// <param name="request"> LNM Job Status Event request </param>
        private void GartedorLnmJobStatusEvent(KDInterProcess.GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY request)
        {
            logger.Info("ENTER >>> USBMonitoringSession::GartedorLnmJobStatusEvent()");

            JobInfo jobInfo;
            String strJobName = "";
            // Only a COMPLETED status with identification present marks the job finished. Both
            // branches copy the job name, and an unknown job reference ID leaves strJobName as "".
            if ((request.information.job_status != null) && (request.information.job_status.status == "COMPLETED")
                 && (request.identification_information != null))
            {
                if (this.listJobInfo.TryGetValue(request.identification_information.job_reference_id, out jobInfo))
                {
                    jobInfo.IsFinished = true;
                    strJobName = jobInfo.JobName;
                }
            }
            else
            {
                if (this.listJobInfo.TryGetValue(request.identification_information.job_reference_id, out jobInfo))
                {
                    strJobName = jobInfo.JobName;
                }
            }

            DebugLogJobList();

            // Extract data from xml message and store data in local vadiables
            string strStatus = null;
            string strCompleteInformation = null;
            int printedIntgr = 0;
            bool isSpecified = false;

            if (request.information.job_status != null)
            {
                strStatus = request.information.job_status.status;
                strCompleteInformation = request.information.job_status.complete_information;
            }

            if (request.information.optional_information != null)
            {
                printedIntgr = request.information.optional_information.printed_pages;
                isSpecified = request.information.optional_information.printed_pagesSpecified;
            }

            // Like job-sent pages, job status events are buffered until the status monitor's
            // device-info request arrives.
            if (!isGartedorSmnDeviceInfoCalled)
            {
                KDInterProcess.SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY gartedorSmnJbSt = null;
                gartedorSmnJbSt = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(printerName, 
                                                                                 strJobName,
                                                                                 request.identification_information.job_reference_id,
                                                                                 strStatus,
                                                                                 strCompleteInformation,
                                                                                 printedIntgr,
                                                                                 isSpecified);
                this.gartedorJobStatusQueue.Enqueue(gartedorSmnJbSt);

                for (int i = 0; i < this.gartedorJobStatusQueue.Count; i++)
                {
                    logger.Debug("USBMonitoringSession::GartedorLnmJobStatusEvent() >> Unsent Job Status Event Queue [" + i + "] : " + this.gartedorJobStatusQueue.ElementAt(i).identification_information.job_name);
                }
            }
            else
            {
                KDInterProcess.SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY gartedorSmnJbSt = null;

                logger.Info("USBMonitoringSession::GartedorLnmJobStatusEvent() >> To be sent printerName = " + printerName);
                logger.Info("USBMonitoringSession::GartedorLnmJobStatusEvent() >> To be sent jobName = " + strJobName);
                logger.Info("USBMonitoringSession::GartedorLnmJobStatusEvent() >> To be sent jobReferenceID = " + request.identification_information.job_reference_id);

                gartedorSmnJbSt = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(printerName, 
                                                                                 strJobName,
                                                                                 request.identification_information.job_reference_id, 
                                                                                 strStatus, 
                                                                                 strCompleteInformation, 
                                                                                 printedIntgr, 
                                                                                 isSpecified);
                // After that request, a failed send destroys the session.
                if (!statusMonitorSender.SendSmnJobStatusEvent(gartedorSmnJbSt))
                {
                    logger.Error("USBMonitoringSession::GartedorLnmJobStatusEvent() :: Failed to connect to status monitor.");
                    Destroy();
                }
            }
            logger.Info("LEAVE <<< USBMonitoringSession::GartedorLnmJobStatusEvent()");
        }

        /// <summary>
        /// LNM Device Alert Event request : NordeTia --> StatusMonitor
        /// </summary>
        /// <param name="request"> LNM Device Alert Event request </param>
        private void GartedorLnmDeviceAlertEvent(KDInterProcess.GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY request)
        {
            logger.Info("ENTER >>> USBMonitoringSession::GartedorLnmDeviceAlertEvent()");

            KDInterProcess.SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY gartedorSmnDvErrEvent = null;
            gartedorSmnDvErrEvent = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(request.identification_information, request.information);

            // Device alerts are never buffered. On failure the session is destroyed only if the
            // status monitor has already made its device-info request; before that, the failure is
            // only logged and the session continues.
            if (!statusMonitorSender.SendSmnDeviceAlertEvent(gartedorSmnDvErrEvent))
            {
                logger.Error("USBMonitoringSession::GartedorLnmDeviceAlertEvent() :: Failed to connect to status monitor.");
                if (this.isGartedorSmnDeviceInfoCalled)
                {
                    Destroy();
                }
                else
                {
                    //device error alert before gartedor smn device info
                    //Defect No.1209, No.1244
                    logger.Error("USBMonitoringSession::GartedorLnmDeviceAlertEvent() :: device_alert called before device info request from Status Monitor");
                }
            }

            logger.Info("LEAVE <<< USBMonitoringSession::GartedorLnmDeviceAlertEvent()");
        }

        /// <summary>
        /// GARTEDOR SMN exit request : StatusMonitor --> NordeTia
        /// </summary>
        /// <param name="request"> GARTEDOR SMN exit request </param>
        private void gartedorSmnExit(KDInterProcess.GARTEDOR_SMN_EXIT_ENTRY request)
        {
            logger.Info("ENTER >>> USBMonitoringSession::GartedorSmnExit() [" + this.printerName + "]");

            // The exit is forwarded to the language monitor. A failure there is only logged, and
            // Destroy runs either way.
            KDInterProcess.LMN_GARTEDOR_EXIT_ENTRY lmnGartedorExit = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(request.identification_information);
            if (!languageMonitorSender.SendLmnGartedorExit(lmnGartedorExit))
            {
                logger.Error("USBMonitoringSession::GartedorSmnExit() :: Failed to connect to language monitor.");
            }

            Destroy();
            logger.Info("LEAVE <<< USBMonitoringSession::GartedorSmnExit() [" + this.printerName + "]");
        }

        #endregion

        /// <summary>
        /// this is called when a assigned printer driver is changed on OS (registory is changed)
        /// </summary>
        /// <param name="obj">  context passed from PrinterDriverInfoListener class </param>
        public override void OnDriverInfoUpdate(object obj, string regPath)
        {
            logger.Info("ENTER >>> USBMonitoringSession::OnDriverInfoUpdate()");

            // A missing driver entry for this printer name is reported to the status monitor as a
            // disconnection alert; otherwise nothing is sent.
            if (PrinterDriverInfoManager.GetInstance().GetPrinterDriverInfoByPrinterName(this.printerName) == null)
            {
                this.SendDisconnectionStatusToStatusMonitor();
            }

            logger.Info("LEAVE <<< USBMonitoringSession::OnDriverInfoUpdate()");
        }




        #region virtual method for subclasses

        /// <summary>
        /// send J bit message to StatusMonitor
        /// </summary>
        /// <param name="request">  a J bit request </param>
        /// <remarks>  in the case of USB, we don't use this method. </remarks>
        public override void SendJobStatusMessage(KDJobManagement.job_status_informationEvent1 request)
        {
            // NO operation
            logger.Info("USBMonitoringSession::SendJobStatusMessage() :: Not supported in USB");
        }

        /// <summary>
        /// in case of USB, this method don't have function very much, only record a log.
        /// </summary>
        public override void SendDeviceDiscoveryMessage()
        {
            // Only logs; USB sessions do not send discovery messages.
            logger.Info("USBMonitoringSession::SendDeviceDiscoveryMessage() :: Not supported in USB");
        }

        /// <summary>
        /// send message Event classes
        /// </summary>
        /// <param name="XMLmessage">   a message request. </param>
        public override void SendNordeTiaMessage(string XMLmessage)
        {
            // The lock serializes message handling for this session, so the flag checks and queue
            // updates inside the handlers do not interleave between two messages.
            lock (this)
            {
                logger.Info("ENTER >>> USBMonitoringSession::SendNordeTiaMessage()");

                object messageObj;

                // A null result from InterpretMessage skips dispatch, and only the enter and leave
                // lines are logged.
                messageObj = InterpretMessage(XMLmessage);

                if (messageObj != null)
                {
                    // The comparison is on the exact runtime type, so a subclass of any of these
                    // entry types falls through to the unknown-message branch.
                    if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_INIT_ENTRY))
                    {
                        GartedorLnmInit((KDInterProcess.GARTEDOR_LNM_INIT_ENTRY)messageObj);
                    }
                    else if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_SMN_DEVICE_INFO_ENTRY))
                    {
                        GartedorSmnDeviceInfo((KDInterProcess.GARTEDOR_SMN_DEVICE_INFO_ENTRY)messageObj);
                    }
                    else if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_SMN_EXIT_ENTRY))
                    {
                        gartedorSmnExit((KDInterProcess.GARTEDOR_SMN_EXIT_ENTRY)messageObj);
                        Destroy();
                    }
                    else if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_PAGE_ENTRY))
                    {
                        GartedorLnmPage((KDInterProcess.GARTEDOR_LNM_PAGE_ENTRY)messageObj);
                    }
                    else if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY))
                    {
                        GartedorLnmDeviceAlertEvent((KDInterProcess.GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY)messageObj);
                    }
                    else if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_DEVICE_INFO_ENTRY))
                    {
                        GartedorLnmDeviceInfo((KDInterProcess.GARTEDOR_LNM_DEVICE_INFO_ENTRY)messageObj);
                    }
                    else if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY))
                    {
                        GartedorLnmJobStatusEvent((KDInterProcess.GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY)messageObj);
                    }
                    else if (messageObj.GetType() == typeof(KDInterProcess.GARTEDOR_LNM_JOB_SENT_ENTRY))
                    {
                        GartedorLnmJobSent((KDInterProcess.GARTEDOR_LNM_JOB_SENT_ENTRY)messageObj);
                    }
                    else
                    {
                        logger.Debug("USBMonitoringSession::SendNordeTiaMessage() :: Unknown message request.");
                    }
                }

                logger.Info("LEAVE <<< USBMonitoringSession::SendNordeTiaMessage()");
            }
        }

        /// <summary>
        /// send message Device Alert classes
        /// </summary>
        /// <param name="request"></param>
        /// <remarks>  in the case of USB, we don't use this method. </remarks>
        public override void SendDeviceAlertMessage(KDDeviceStatus.device_alert_informationEvent1 request)
        {
            // NO operation
            logger.Info("USBMonitoringSession::SendDeviceAlertMessage() :: Not supported in USB");
        }

        /// <summary>
        /// this method is called when this sesstion would be ended. it releases the handle.
        /// </summary>
        public override void Destroy()
        {
            logger.Info("ENTER >>> USBMonitoringSession::Destroy()");

            // Clearing listJobInfo means later page and job lookups find nothing, so job names
            // become "" and page counts fall back to the request's own value.
            this.listJobInfo.Clear();

            this.isDestroy = true;

            logger.Info("LEAVE <<< USBMonitoringSession::Destroy()");
        }

        #endregion
    }
}
