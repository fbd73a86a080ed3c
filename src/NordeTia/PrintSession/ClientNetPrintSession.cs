/*
 * Relays events for one networked printer's client session to the local status monitor and, for
 * cancellation, to the print server. Page and user-info events update the JobInfo entries in the
 * inherited jobCache, keyed by job reference ID. Job-status events are forwarded as they arrive,
 * except a COMPLETED status received before any printed-pages count is held back in
 * gartedorJobStatusCompletedList. It is released when a later event for the same job reports
 * printed pages. When the status monitor cannot be reached, the session sends an exit notice to
 * the print server and disposes itself. Unexpected exceptions in any handler shut the session
 * down.
 */
#region

using System;
using System.Collections.Generic;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.Utils;
using log4net;

#endregion

namespace NordeTia.PrintSession
{
    /// <summary>
    ///     Client Net Print Session also know as a client print session
    ///     handles events from client print session.
    ///     It sends message that comes from print server to status monitor
    ///     through local broker.
    /// </summary>
    public class ClientNetPrintSession : ClientPrintSession
    {
        #region Constructors

        /// <summary>
        /// Builds a network session for the given printer and server, with an empty deferred-status
        /// dictionary that NetJobStatus fills and drains.
        /// </summary>
        public ClientNetPrintSession(string _printerName, string _serverIP)
            : base(_printerName, _serverIP)
        {
            // The logger is tagged with this subclass type, so its entries can be told apart from
            // those written by the base session.
            cNPSLogger = LogManager.GetLogger(typeof(ClientNetPrintSession));

            // initialize gartedorJobStatusCompletedList dictionary.
            gartedorJobStatusCompletedList = new Dictionary<string, SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY>();
        }

        #endregion

        #region ClientUsbMonitoringProxy Members

        /// <summary>
        /// Copies credentials from the user-info event onto the cached job, keyed by the event's
        /// job reference ID; an unknown ID is only logged.
        /// </summary>
        public override void SetJobUserInfo(GARTEDOR_LNM_USER_INFO_ENTRY o)
        {
            cNPSLogger.Info("==>> Client SetJobUserInfo (" + printerDriverName + ") : Ref ID (" +
                            o.identification_information.job_reference_id + ")");

            try
            {
                JobInfo jobInfo;

                // Credentials for a job that was never cached are dropped rather than creating a
                // new entry.
                if (jobCache.TryGetValue(o.identification_information.job_reference_id, out jobInfo))
                {
                    // A missing user_information block, or a missing userid or password inside it,
                    // leaves that field as an empty string, so later readers never see null.
                    if(o.user_information != null)
                    {
                        if(o.user_information.userid != null)
                        {
                            // Strips at most one leading and one trailing double quote, so
                            // "\"user1\"" becomes user1. A lone "\"" becomes empty after the first
                            // strip, so the EndsWith check then fails and the result is empty.
                            jobInfo.LoginName = o.user_information.userid;
                            if(jobInfo.LoginName.StartsWith("\""))
                                jobInfo.LoginName = jobInfo.LoginName.Substring(1);
                            if(jobInfo.LoginName.EndsWith("\""))
                                jobInfo.LoginName = jobInfo.LoginName.Substring(0, jobInfo.LoginName.Length - 1);
                        }
                        else
                        {
                            jobInfo.LoginName = string.Empty;
                        }

                        if (o.user_information.password != null)
                        {
                            // The password gets the same single-quote stripping as the login name.
                            jobInfo.LoginPassword = o.user_information.password;
                            if (jobInfo.LoginPassword.StartsWith("\""))
                                jobInfo.LoginPassword = jobInfo.LoginPassword.Substring(1);
                            if (jobInfo.LoginPassword.EndsWith("\""))
                                jobInfo.LoginPassword = jobInfo.LoginPassword.Substring(0, jobInfo.LoginPassword.Length - 1);
                        }
                        else
                        {
                            jobInfo.LoginPassword = string.Empty;
                        }

                    }
                    else
                    {
                        jobInfo.LoginName = string.Empty;
                        jobInfo.LoginPassword = string.Empty;
                    }
                }
                else
                {
                    cNPSLogger.Error("Cannot find Job with Reference ID (" + o.identification_information.job_reference_id +
                                     ") in the List");
                }
            }
            catch (Exception e)
            {
                // Any failure, including a null identification_information, ends the whole session
                // rather than just this event.
                cNPSLogger.Error(e);
                Shutdown();
            }

            cNPSLogger.Info("==<< Client SetJobUserInfo");
        }

        /// <summary>
        /// Counts pages: each page event for a cached job adds one to TotalPage, so n events give a
        /// total of n.
        /// </summary>
        public override void JobPageRead(GARTEDOR_LNM_PAGE_ENTRY o)
        {
            cNPSLogger.Info("==>> Client JobPageRead (" + printerDriverName + ") : Ref ID (" +
                            o.identification_information.job_reference_id + ")");

            try
            {
                JobInfo jobInfo;

                if (jobCache.TryGetValue(o.identification_information.job_reference_id, out jobInfo))
                {
                    jobInfo.TotalPage++;
                }
                else
                {
                    cNPSLogger.Error("Cannot find Job with Reference ID (" + o.identification_information.job_reference_id +
                                     ") in the List");
                }
            }
            catch (Exception e)
            {
                cNPSLogger.Error(e);
                Shutdown();
            }

            cNPSLogger.Info("==<< Client JobPageRead");
        }

        #endregion

        #region MonitoringProxy Members

        /// <summary>
        ///     This method is implemented in the ClientUsbPrintSession.cs
        ///     so does not do anything here.
        /// </summary>
        /// <param name="o">The USB device information.</param>
        public override void SetUSBDeviceInfo(GARTEDOR_LNM_DEVICE_INFO_ENTRY o)
        {
            // Network sessions only log here; device information arrives instead through
            // SetNetDeviceInfo.
            cNPSLogger.Warn("SetUSBDeviceInfo is not supported in Network Devices");
        }

        /// <summary>
        ///     Method called from NetStatusMonitoringSession
        ///     to post zmp messages obtained from TM to the client broker.
        /// </summary>
        public override void SetNetDeviceInfo(IDENTIFICATION_ENTRY idEntry,
            KDDeviceInformation.get_device_identification_informationResponse idInfo,
            KDDeviceInformation.get_device_constitution_informationResponse constInfo,
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY alertInfo)
        {
            // Pushes the alert and then the mapped device information to the local status monitor.
            cNPSLogger.Info("==>> Client SetNetDeviceInfo (" + printerDriverName + ")");

            try
            {
                try
                {
                    // Re-sends the earlier alert state before the new alert, so the monitor sees
                    // both in that order before the device info.
                    printLocalProxy.ReNotifyDeviceAlert();
                    printLocalProxy.NotifyDeviceAlert(alertInfo);

                    SMN_GARTEDOR_DEVICE_INFO_ENTRY dev_info = XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(idEntry,
                        idInfo, constInfo);
                    printLocalProxy.NotifyDeviceInfo(dev_info);
                }
                catch (GARTEDOR_StatusMonitorCommunicationException e)
                {
                    // The status monitor is unreachable: tells the print server this client is
                    // exiting, then disposes the session.
                    cNPSLogger.Error(e);

                    try
                    {
                        GARTEDOR_SMN_EXIT_ENTRY exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(idEntry);
                        printServerProxy.gartedor_smn_exit(exit, LocalMachineDomainUtil.GetLocalHostAddress());
                    }
                    catch (GARTEDOR_PrintServerCommunicationException ex)
                    {
                        cNPSLogger.Error(ex);
                    }
                    finally
                    {
                        // The Dispose call sits in finally, so it runs whether or not the exit
                        // notice reaches the print server.
                        Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions other than the status-monitor one, including failures while building
                // the exit entry, fall through to here and shut the session down.
                cNPSLogger.Error(e);
                Shutdown();
            }

            cNPSLogger.Info("==<< Client SetNetDeviceInfo");
        }

        public override void UsbJobStatus(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o)
        {
            cNPSLogger.Warn("Usb Job Status Event is not supported in Network Devices");
        }

        public override void UsbDeviceAlert(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o)
        {
            cNPSLogger.Warn("Usb Device Alert Event is not supported in Network Devices");
        }

        /// <summary>
        ///     Method called from NetStatusMonitoringSession
        ///     to post zmp messages obtained from TM to the client broker.
        /// </summary>
        public override void NetJobStatus(KDJobManagement.job_status_informationEvent1 o)
        {
            // Handles a network job-status event for a cached job. A COMPLETED status is deferred
            // until a printed-pages count is known; any other status is sent immediately and may
            // release a deferred COMPLETED.
            cNPSLogger.Info("==>> Client NetJobStatus (" + printerDriverName + ") : Ref ID (" +
                            o.job_status_informationEvent.information.identification_information.job_reference_id + ")");

            try
            {
                JobInfo jobInfo;
                // Becomes true only for a COMPLETED event whose job already counts as having sent
                // printed pages; a false value with COMPLETED means the event is deferred.
                bool isDontBreak = false;

                // S&F-1072: client print session is accessed by multiple sessions and it can cause exceptions
                if (jobCache.TryGetValue(o.job_status_informationEvent.information.identification_information.job_reference_id, out jobInfo))
                {
                    cNPSLogger.Info("client address = " + jobInfo.ClientAddress);
                    // get the job number
                    if (o.job_status_informationEvent.information.identification_information != null)
                    {
                        // Takes the job number from every event for the job, so the latest one
                        // wins.
                        jobInfo.JobNumber = o.job_status_informationEvent.information.identification_information.job_number;
                    }

                    // Check our JobInfo object to see if it has a valid MonitoringPrintJobStatus.
                    // On Outsourcing devices this will result in a pass through the if statement.
                    if (o.job_status_informationEvent.information.job_status != null &&
                        o.job_status_informationEvent.information.job_status.status == "COMPLETED" && 
                        (o.job_status_informationEvent.information.identification_information != null))
                    {
                        cNPSLogger.Info("Job [" + jobInfo.JobReferenceID + "] 'complete_information' = " + 
                            o.job_status_informationEvent.information.job_status.complete_information);

                        // A cancelled job will never report printed pages, so it is treated as if
                        // it had, and its COMPLETED status goes out at once.
                        if (o.job_status_informationEvent.information.job_status.complete_information == "CANCEL")
                        {
                            cNPSLogger.Info("Job is finished [cancelled] " + jobInfo.JobReferenceID);
                            jobInfo.HasPrintedPagesSent = true;
                        }

                        // Check if this JobInfo instance already notified the client that the printed_pages has already been sent
                        // If not, set isDontBreak to TRUE so that the job state being sent to the client will be 
                        // changed to PRINTING, i.e. that pending state of the job will not be sent to the client.
                        if (o.job_status_informationEvent.information.optional_information != null &&
                            (o.job_status_informationEvent.information.optional_information.printed_pagesSpecified == true))
                        {
                            int iPrintedPages = o.job_status_informationEvent.information.optional_information.printed_pages;
                            // A printed_pages value of zero or more marks the job; a negative
                            // value leaves it unmarked.
                            if (iPrintedPages >= 0)
                            {
                                cNPSLogger.Info("Printed pages: " + iPrintedPages.ToString());
                                jobInfo.HasPrintedPagesSent = true;
                            }
                        }

                        // The flag can also already be true from an earlier event, so a COMPLETED
                        // status that comes after a printed-pages report is sent straight away.
                        isDontBreak = jobInfo.HasPrintedPagesSent;
                        if (jobInfo.HasPrintedPagesSent)
                        {
                            cNPSLogger.Info("Job is now finished " + jobInfo.JobReferenceID);
                            jobInfo.IsFinished = true;
                        }
                    }

                    // These start as null and 0/false and stay so when the event lacks job_status
                    // or optional_information; the mapper then receives those defaults.
                    string printJobStatus = null, CompleteInformation = null;
                    int printedPages = 0;
                    bool printedPages_specified = false;

                    if (o.job_status_informationEvent.information.job_status != null)
                    {
                        printJobStatus = o.job_status_informationEvent.information.job_status.status;
                        CompleteInformation = o.job_status_informationEvent.information.job_status.complete_information;
                    }

                    if (o.job_status_informationEvent.information.optional_information != null)
                    {
                        printedPages = o.job_status_informationEvent.information.optional_information.printed_pages;
                        printedPages_specified = o.job_status_informationEvent.information.optional_information.printed_pagesSpecified;
                    }

                    // If the current state is PRINTING, and the COMPLETED status is received at the same time,
                    // the COMPLETED status have to be saved and delayed until the last page is sent to printer.
                    if ((printJobStatus == "COMPLETED") && (isDontBreak == false))
                    {
                        // Example: job R1 reports COMPLETED with no printed_pages. The entry is
                        // stored under R1 here and nothing reaches the client yet.
                        cNPSLogger.Warn("JobStatus COMPLETED is received but still no printed pages");

                        // Save XML Message and wait until PrintedPages is sent later.
                        SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY tmpEntry = 
                            XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(
                                printerDriverName, o.job_status_informationEvent.information.identification_information.job_name, 
                                o.job_status_informationEvent.information.identification_information.job_reference_id, 
                                printJobStatus, CompleteInformation, printedPages, printedPages_specified);

                        // Only the first deferred COMPLETED per reference ID is kept; repeats are
                        // logged and discarded.
                        if (!gartedorJobStatusCompletedList.ContainsKey(tmpEntry.identification_information.job_reference_id))
                        {
                            cNPSLogger.Info(tmpEntry.identification_information.job_reference_id + " was addded to the queue.");
                            gartedorJobStatusCompletedList.Add(tmpEntry.identification_information.job_reference_id, tmpEntry);
                        }
                        else
                        {
                            cNPSLogger.Warn(tmpEntry.identification_information.job_reference_id + " was ALREADY addded to the queue");
                        }
                    }
                    else
                    {
                        // Normal processing for sending NotifyJobStatusInfo()
                        SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY tmpEntry =
                            XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(
                                printerDriverName, o.job_status_informationEvent.information.identification_information.job_name, 
                                o.job_status_informationEvent.information.identification_information.job_reference_id, 
                                printJobStatus, CompleteInformation, printedPages, printedPages_specified);

                        try
                        {
                            // The current status is sent first, so a released deferred COMPLETED
                            // always reaches the client after it.
                            printLocalProxy.NotifyJobStatusInfo(tmpEntry);

                            JobInfo ji;
                            if (o.job_status_informationEvent.information.identification_information != null)
                            {
                                // We just sent an outsourcing-specific notification to the client. In some devices, this is the
                                // point where we know for sure that the printed_pages XML message has already been processed.
                                // (In Konica/Toshiba, this is when the information.job_status.job_id matches the ZMP variable 
                                // ob_spl_job_id on the Printer.  This can potentially receive NotifyJobStatus and 
                                // NotifyPrintedPages messages out of order. 
                                if (jobCache.TryGetValue(o.job_status_informationEvent.information.identification_information.job_reference_id, out ji))
                                {
                                    // Continuing the example: a later event for R1 with
                                    // printed_pages 3 is sent as usual, marks the job, then sends
                                    // and removes the stored COMPLETED and finishes the job.
                                    if ((o.job_status_informationEvent.information.optional_information != null) &&
                                        o.job_status_informationEvent.information.optional_information.printed_pagesSpecified &&
                                        (o.job_status_informationEvent.information.optional_information.printed_pages >= 0))
                                    {
                                        cNPSLogger.Info("Job " + ji.JobReferenceID + ", has already sent printed pages");
                                        ji.HasPrintedPagesSent = true;

                                        // Check if printed_pages message came after COMPLETED message 
                                        // was sent to the client (job was deferred).
                                        foreach (SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY e in gartedorJobStatusCompletedList.Values)
                                        {
                                            if (e.identification_information.job_reference_id ==
                                                o.job_status_informationEvent.information.identification_information.job_reference_id)
                                            {
                                                cNPSLogger.Info("Sending deferred COMPLETED status to job " + e.identification_information.job_reference_id);

                                                // First, send pending COMPLETED status to notify.
                                                printLocalProxy.NotifyJobStatusInfo(e);

                                                // Second, remove from gartedorJobStatusCompletedList
                                                gartedorJobStatusCompletedList.Remove(e.identification_information.job_reference_id);
                                                ji.IsFinished = true;
                                                // Leaving the loop right after Remove means
                                                // enumeration never resumes over the changed
                                                // dictionary; at most one entry exists per ID
                                                // anyway.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (GARTEDOR_StatusMonitorCommunicationException e)
                        {
                            // The exit entry here carries only the printer driver name, with empty
                            // job fields, because the failure concerns the whole session.
                            cNPSLogger.Error(e);

                            try
                            {
                                GARTEDOR_SMN_EXIT_ENTRY exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(
                                    XMLMapperForSenders.XMLMapGartedorIdentificationEntry(printerDriverName, "", ""));
                                printServerProxy.gartedor_smn_exit(exit, LocalMachineDomainUtil.GetLocalHostAddress());
                            }
                            catch (GARTEDOR_PrintServerCommunicationException ex)
                            {
                                cNPSLogger.Error(ex);
                            }
                            finally
                            {
                                Dispose();
                            }
                        }
                    }
                }
                else
                {
                    // Events for jobs missing from the cache are logged and otherwise ignored, so
                    // nothing is deferred for them.
                    cNPSLogger.Error("Cannot find Job with Reference ID (" + o.job_status_informationEvent.information.identification_information.job_reference_id +
                                     ") in the List");
                }
            }
            catch (Exception e)
            {
                cNPSLogger.Error(e);
                Shutdown();
            }

            cNPSLogger.Info("==<< Client NetJobStatus");
        }

        /// <summary>
        ///     Method called from NetStatusMonitoringSession
        ///     to post zmp messages obtained from TM to the client broker.
        /// </summary>
        public override void NetDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 o)
        {
            // Turns a network device-alert event into a status-monitor alert identified only by
            // printer name.
            cNPSLogger.Info("==>> Client NetDeviceAlert (" + printerDriverName + ")");

            try
            {
                // The identification entry is built outside the inner try, so the exit notice in
                // the catch block can reuse it.
                IDENTIFICATION_ENTRY IdEntry = new IDENTIFICATION_ENTRY();
                IdEntry.printer_name = printerDriverName;

                try
                {
                    SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY devAlertInfo =
                        XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(IdEntry,
                            o.device_alert_informationEvent.information.information,
                            o.device_alert_informationEvent.information.input_tray_remain_information,
                            o.device_alert_informationEvent.information.toner_remain_information);
                    // The mapper receives the general alert information together with the tray and
                    // toner remaining-level data from the event.
                    printLocalProxy.NotifyDeviceAlert(devAlertInfo);
                }
                catch (GARTEDOR_StatusMonitorCommunicationException e)
                {
                    cNPSLogger.Error(e);

                    try
                    {
                        GARTEDOR_SMN_EXIT_ENTRY exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(IdEntry);
                        printServerProxy.gartedor_smn_exit(exit, LocalMachineDomainUtil.GetLocalHostAddress());
                    }
                    catch (GARTEDOR_PrintServerCommunicationException ex)
                    {
                        cNPSLogger.Error(ex);
                    }
                    finally
                    {
                        Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                cNPSLogger.Error(e);
                Shutdown();
            }

            cNPSLogger.Info("==<< Client NetDeviceAlert");
        }

        /// <summary>
        /// Forwards a cancel request to the print server, but only for a job present in the cache;
        /// otherwise it logs a warning and does nothing.
        /// </summary>
        public override void CancelJob(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, bool isSMMessage, string clientAddress)
        {
            cNPSLogger.Info("==>> Client CancelJob (" + printerDriverName + ") : Ref ID (" +
                            o.identification_information.job_reference_id + ")");

            try
            {
                JobInfo jobInfo;

                if (jobCache.TryGetValue(o.identification_information.job_reference_id, out jobInfo))
                {
                    try
                    {
                        // The request object is passed on unchanged, together with this machine's
                        // address.
                        printServerProxy.gartedor_smn_cancel_job(o, LocalMachineDomainUtil.GetLocalHostAddress());
                    }
                    catch (GARTEDOR_PrintServerCommunicationException e)
                    {
                        cNPSLogger.Error(e);

                        try
                        {
                            // If the print server is unreachable, the status monitor is told about
                            // the disconnection first. A failure there is logged, and the exit
                            // attempt still follows.
                            printLocalProxy.NotifyDisconnectionStatus();
                        }
                        catch (GARTEDOR_StatusMonitorCommunicationException ex)
                        {
                            cNPSLogger.Error(ex);
                        }

                        try
                        {
                            GARTEDOR_SMN_EXIT_ENTRY exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(o.identification_information);
                            printServerProxy.gartedor_smn_exit(exit, LocalMachineDomainUtil.GetLocalHostAddress());
                        }
                        catch (GARTEDOR_PrintServerCommunicationException ex)
                        {
                            cNPSLogger.Error(ex);
                        }
                        finally
                        {
                            // The session is disposed after a failed cancel, whether or not the
                            // exit notice went through.
                            Dispose();
                        }
                    }
                }
                else
                {
                    cNPSLogger.Warn("There is no job to cancel with ref id : " + o.identification_information.job_reference_id);
                }
            }
            catch (Exception e)
            {
                cNPSLogger.Error(e);
                Shutdown();
            }

            cNPSLogger.Info("==<< Client CancelJob");
        }

        #endregion

        #region Overrided Methods

        /// <summary>
        /// Adds a log entry and then defers to the base Dispose, so base cleanup still runs for
        /// network sessions.
        /// </summary>
        public override void Dispose()
        {
            cNPSLogger.Info("Client Net PrintSession (" + printerDriverName + ") is disposed.");
            base.Dispose();
        }

        #endregion

        #region Private Field

        /// <summary>
        /// Used by every handler in this class for entry/exit tracing and error logging.
        /// </summary>
        private readonly ILog cNPSLogger;

        /// <summary>
        /// Delayed gartedorJobStatus saver
        /// </summary>
        protected Dictionary<string, SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY> gartedorJobStatusCompletedList;

        #endregion
    }
}
