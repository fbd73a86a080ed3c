using System;
using System.Collections.Generic;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.XSDContractData;
using log4net;

namespace NordeTia.PrintSession
{
    /// <summary>
    /// Session for a driver on a USB port. The language monitor pushes device info, job status and
    /// alerts itself; page reads are stored per job for JobSent, and net-only calls are just
    /// logged.
    /// </summary>
    public class LocalUsbPrintSession : LocalPrintSession
    {
        private readonly ILog lUPSLogger;

        /// <summary>
        /// This holds the last device info from the language monitor, so SetUSBDeviceInfo(null) can
        /// send it again. It is null until the first one arrives.
        /// </summary>
        protected GARTEDOR_LNM_DEVICE_INFO_ENTRY usbDeviceInfo;

        public LocalUsbPrintSession(PrinterDriver _printerDriver) : base(_printerDriver)
        {
            lUPSLogger = LogManager.GetLogger(typeof(LocalUsbPrintSession));
            usbDeviceInfo = null;

            lUPSLogger.Info("Local USB PrintSession (" + 
                printerDriver.PrinterName + ") is created.");
        }

        public override void SetJobUserInfo(GARTEDOR_LNM_USER_INFO_ENTRY o)
        {
            lUPSLogger.Warn("Setting Job User Info not supported in USB Devices");
        }

        public override void JobPageRead(GARTEDOR_LNM_PAGE_ENTRY o)
        {
            lUPSLogger.Info("==>> JobPageRead (" + printerDriver.PrinterName + ") : "
                + "Ref ID (" + o.identification_information.job_reference_id + ")");
            try
            {
                JobInfo jobInfo;
                // An unknown reference id is only logged. No listener gets the page event and no
                // page count is stored.
                if (jobCache.TryGetValue(o.
                    identification_information.job_reference_id, 
                    out jobInfo))
                {
                    // The page count is stored for every job, because JobSent falls back to this
                    // value when its own page_count is 0. For a job of this machine nothing is
                    // forwarded here; the status monitor gets the total on JobSent.
                    jobInfo.TotalPage = o.page_count;

                    if (IsPrintClientAddress(jobInfo.ClientAddress))
                    {
                        // Send the job read event to the print client
                        PrintClientProxy printClientProxy = ProducePrintClientProxy(jobInfo.ClientAddress);
                        try
                        {
                            printClientProxy.gartedor_lnm_page(o);
                        }
                        catch (GARTEDOR_PrintClientCommunicationException e)
                        {
                            // The job event cannot be send to the Print Client
                            lUPSLogger.Error(e.ToString());

                            // Print Client is down so just remove it for now.
                            // No need to send the page event to the 
                            // Print Client. It should be also down and there is 
                            // nothing we can do for it.
                            DeletePrintClientProxy(jobInfo.ClientAddress);

                            // Only the print client of this job was removed. The session closes
                            // only when that client was the last listener and no status monitor is
                            // running.
                            if (!HasPrintClient() && !HasPrintLocal())
                            {
                                // If Print Client and StatusMonitor is removed then, 
                                // Notify LanguageMonitor with lmn_gartedor_exit to close 
                                // the current PrintSession
                                LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(o.identification_information);
                                try
                                {
                                    languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                                }
                                catch (GARTEDOR_LanguageMonitorCommunicationException e2)
                                {
                                    lUPSLogger.Error(e2.ToString());
                                }
                                finally
                                {
                                    // The session is disposed in finally, so it ends even if the
                                    // exit cannot be written to the pipe.
                                    Dispose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    lUPSLogger.Error("Cannot find Job with Reference ID (" +
                        o.identification_information.job_reference_id + ") in the List");
                }
            }
            catch (Exception e)
            {
                lUPSLogger.Error(e.ToString());
                Shutdown();
            }

            lUPSLogger.Info("==<< JobPageRead");
        }

        public override void SetUSBDeviceInfo(GARTEDOR_LNM_DEVICE_INFO_ENTRY o)
        {
            lUPSLogger.Info("==>> SetUSBDeviceInfo (" + printerDriver.PrinterName + ")");

            // A null argument means the stored info should be sent again. A non-null one replaces
            // the stored info first.
            if (o != null)
            {
                usbDeviceInfo = o;
            }
            else
            {
                // Nothing can be replayed before the language monitor has sent device info at
                // least once.
                if (usbDeviceInfo == null)
                {
                    lUPSLogger.Warn("No device info object received yet");
                    return;
                }
                else
                {
                    o = usbDeviceInfo;
                }
            }

            // Without a listener nothing is sent, but a non-null argument has already been stored
            // for a later replay.
            if (!HasPrintClient() && !HasPrintLocal())
            {
                lUPSLogger.Info("USB Print Session (" + PrinterDriverName +
                    ") have no job session yet");
                lUPSLogger.Info("==<< SetUSBDeviceInfo");
                return;
            }

            try
            {
                if (HasPrintClient())
                {
                    foreach (KeyValuePair<string, PrintClientProxy> pair in
                        new List<KeyValuePair<string, PrintClientProxy>>(printClientProxyList))
                    {
                        try
                        {
                            // Device info goes to every print client of the session, not only to
                            // the client of one job.
                            pair.Value.gartedor_lnm_device_info(o);
                        }
                        catch (GARTEDOR_PrintClientCommunicationException e)
                        {
                            // The device info cannot be send to the Print Client
                            lUPSLogger.Error(e.ToString());

                            // Print Client is down so just remove it for now. 
                            // No need to send the the device info to the 
                            // Print Client. It should be also down and there is 
                            // nothing we can do for it.
                            DeletePrintClientProxy(pair.Value.ClientAddress);
                        }
                    }
                }

                try
                {
                    if (HasPrintLocal())
                    {
                        // Send the device information to the status monitor after translate the 
                        // GARTEDOR_LNM_DEVICE_INFO_ENTRY instance into
                        // SMN_GARTEDOR_DEVICE_INFO_ENTRY instance
                        SMN_GARTEDOR_DEVICE_INFO_ENTRY gartedor_smn_device_info_entry =
                            XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(
                                o.identification_information,
                                o.information);
                        printLocalProxy.NotifyDeviceInfo(gartedor_smn_device_info_entry);
                    }
                }
                catch (GARTEDOR_StatusMonitorCommunicationException e)
                {
                    // The device info cannot be send to the Status Monitor
                    lUPSLogger.Error(e.ToString());

                    // Status Monitor is down so just remove it for now.
                    // No need to send the device info to the 
                    // Status Monitor. It should be also down and there is 
                    // nothing we can do for it.
                    printLocalProxy = null;
                }

                // This is checked again after the sends, since the failures above may have removed
                // the last listeners.
                if (!HasPrintClient() && !HasPrintLocal())
                {
                    // If Print Client and StatusMonitor is removed then, Notify LanguageMonitor
                    // with lmn_gartedor_exit to close the current PrintSession
                    LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(o.identification_information);
                    try
                    {
                        languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                    }
                    catch (GARTEDOR_LanguageMonitorCommunicationException e)
                    {
                        lUPSLogger.Error(e.ToString());
                    }
                    finally
                    {
                        // The session is disposed in finally, so it ends even when the exit cannot
                        // be written to the pipe.
                        Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                lUPSLogger.Error(e.ToString());
                Shutdown();
            }

            lUPSLogger.Info("==<< SetUSBDeviceInfo");
        }

        public override void SetNetDeviceInfo(IDENTIFICATION_ENTRY idEntry)
        {
            lUPSLogger.Warn("Network Set Device Info is not supported in USB Devices");
        }

        public override void UsbJobStatus(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o)
        {
            lUPSLogger.Info("==>> UsbJobStatus (" + printerDriver.PrinterName + ") : "
                + "Ref ID (" + o.identification_information.job_reference_id + ")");
            try
            {
                JobInfo jobInfo;
                if (jobCache.TryGetValue(o.identification_information.job_reference_id, 
                    out jobInfo))
                {
                    // Don't Remove the job id from the cache
                    // We must wait until the device resend the job
                    if (o.information.job_status != null &&
                        o.information.job_status.status == "COMPLETED")
                    {
                        jobInfo.IsFinished = true;
                    }

                    // A job from another machine gets the raw language monitor event. A local job
                    // gets the translated status monitor entry built below.
                    if (IsPrintClientAddress(jobInfo.ClientAddress))
                    {
                        // Send the job status to the print client
                        PrintClientProxy printClientProxy = ProducePrintClientProxy(jobInfo.ClientAddress);
                        try
                        {
                            printClientProxy.gartedor_lnm_job_status_event(o);
                        }
                        catch (GARTEDOR_PrintClientCommunicationException e)
                        {
                            // The job event cannot be send to the Print Client
                            lUPSLogger.Error(e.ToString());

                            // Print Client is down so just remove it for now.
                            // No need to send the job status event to the 
                            // Print Client. It should be also down and there is 
                            // nothing we can do for it.
                            DeletePrintClientProxy(jobInfo.ClientAddress);

                            if (!HasPrintClient() && !HasPrintLocal())
                            {
                                // If Print Client and StatusMonitor is removed then, 
                                // Notify LanguageMonitor with lmn_gartedor_exit to close 
                                // the current PrintSession
                                LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(o.identification_information);
                                try
                                {
                                    languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                                }
                                catch (GARTEDOR_LanguageMonitorCommunicationException e2)
                                {
                                    lUPSLogger.Error(e2.ToString());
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
                        // Send the job status to the status monitor
                        String jobStatus = null;
                        String completeInformation = null;
                        int printedPages = 0;
                        bool printedPagesSpecified = false;
                        if (o.information.job_status != null)
                        {
                            jobStatus = o.information.job_status.status;
                            completeInformation = o.information.job_status.complete_information;
                        }
                        if (o.information.optional_information != null)
                        {
                            printedPages =
                                o.information.optional_information.printed_pages;
                            printedPagesSpecified =
                                o.information.optional_information.printed_pagesSpecified;
                        }

                        SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY smn_gartedor_job_status_event_entry =
                            XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(
                                printerDriver.PrinterName,
                                jobInfo.JobName,
                                o.identification_information.job_reference_id,
                                jobStatus,
                                completeInformation,
                                printedPages,
                                printedPagesSpecified);
                        try
                        {
                            // The entry is built even without a running status monitor; in that
                            // case it is just dropped.
                            if (HasPrintLocal())
                            {
                                printLocalProxy.NotifyJobStatusInfo(smn_gartedor_job_status_event_entry);
                            }
                        }
                        catch (GARTEDOR_StatusMonitorCommunicationException e)
                        {
                            // The job status cannot be send to the Status Monitor
                            lUPSLogger.Error(e.ToString());

                            // Status Monitor is down so just remove it for now.
                            // No need to send the job event to the 
                            // Status Monitor. It should be also down and there is 
                            // nothing we can do for it.
                            printLocalProxy = null;

                            // Losing the status monitor closes the session only if no print client
                            // follows it either.
                            if (!HasPrintClient() && !HasPrintLocal())
                            {
                                // If Print Client and StatusMonitor is removed then, 
                                // Notify LanguageMonitor with lmn_gartedor_exit to close 
                                // the current PrintSession
                                LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(o.identification_information);
                                try
                                {
                                    languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                                }
                                catch (GARTEDOR_LanguageMonitorCommunicationException e2)
                                {
                                    lUPSLogger.Error(e2.ToString());
                                }
                                finally
                                {
                                    Dispose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An unknown reference id is only logged and the status is not forwarded to
                    // anyone.
                    lUPSLogger.Error("Cannot find Job with Reference ID (" +
                        o.identification_information.job_reference_id + ") in the List");
                }
            }
            catch (Exception e)
            {
                lUPSLogger.Error(e.ToString());
                Shutdown();
            }

            lUPSLogger.Info("==<< UsbJobStatus");
        }

        public override void UsbDeviceAlert(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o)
        {
            lUPSLogger.Info("==>> UsbDeviceAlert (" + printerDriver.PrinterName + ")");
            try
            {
                // Alerts concern the device, not a job, so they go to all print clients and to the
                // status monitor. Job events go only to the listener of their own job.
                if (HasPrintClient())
                {
                    // Send the device alert event to the all print clients
                    foreach (KeyValuePair<String, PrintClientProxy> pair in
                        new List<KeyValuePair<string, PrintClientProxy>>(printClientProxyList))
                    {
                        try
                        {
                            pair.Value.gartedor_lnm_device_alert_event(o);
                        }
                        catch (GARTEDOR_PrintClientCommunicationException e)
                        {
                            // The device alert event cannot be send to the Print Client
                            lUPSLogger.Error(e.ToString());

                            // Print Client is down so just remove it for now.
                            // No need to send the the device alert event to the 
                            // Print Client. It should be also down and there is 
                            // nothing we can do for it.
                            DeletePrintClientProxy(pair.Value.ClientAddress);
                        }
                    }
                }

                try
                {
                    if (HasPrintLocal())
                    {
                        // Send the device alert event to the status monitor after translate the 
                        // GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY instance into
                        // SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY instance
                        SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY smn_gartedor_device_alert_event =
                            XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(
                                o.identification_information,
                                o.information);
                        printLocalProxy.NotifyDeviceAlert(smn_gartedor_device_alert_event);
                    }
                }
                catch (GARTEDOR_StatusMonitorCommunicationException e)
                {
                    // The device alert cannot be send to the Status Monitor
                    lUPSLogger.Error(e.ToString());

                    // Status Monitor is down so just remove it for now.
                    // No need to send the device alert event to the 
                    // Status Monitor. It should be also down and there is 
                    // nothing we can do for it.
                    printLocalProxy = null;
                }

                // The loop and the send above may have removed every listener. In that case the
                // language monitor is told to close the session.
                if (!HasPrintClient() && !HasPrintLocal())
                {
                    // If Print Client and StatusMonitor is removed then, 
                    // Notify LanguageMonitor with lmn_gartedor_exit to close 
                    // the current PrintSession
                    LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(o.identification_information);
                    try
                    {
                        languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                    }
                    catch (GARTEDOR_LanguageMonitorCommunicationException e)
                    {
                        lUPSLogger.Error(e.ToString());
                    }
                    finally
                    {
                        Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                lUPSLogger.Error(e.ToString());
                Shutdown();
            }

            lUPSLogger.Info("==<< UsbDeviceAlert");
        }
        
        public override void NetJobStatus(KDJobManagement.job_status_informationEvent1 o)
        {
            lUPSLogger.Warn("Network Job Status Event is not supported in USB Devices");
        }

        public override void NetDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 o)
        {
            lUPSLogger.Warn("Network Device Alert Event is not supported in USB Devices");
        }

        public override void GetDeviceInfo(GARTEDOR_SMN_DEVICE_INFO_ENTRY o, bool isSMMessage, String clientAddress)
        {
            lUPSLogger.Info("==>> GetDeviceInfo (" + printerDriver.PrinterName + ")");
            try
            {
                if (isSMMessage)
                {
                    // This branch uses printLocalProxy without a null check. Only a JobInit for a
                    // job of this machine sets it.
                    printLocalProxy.DeviceInfoCalled = true;

                    try
                    {
                        // re-notify the device alert and job status information
                        // because Printer Monitor can be restarted.
                        printLocalProxy.ReNotifyJobStatusInfo();
                        printLocalProxy.ReNotifyDeviceAlert();
                        printLocalProxy.ReNotifyPageSent();

                        // Propagate the device information request from the status monitor to
                        // the printer driver after translate the GARTEDOR_SMN_DEVICE_INFO_ENTRY 
                        // instance into LMN_GARTEDOR_DEVICE_STATUS_ENTRY instance
                        LMN_GARTEDOR_DEVICE_STATUS_ENTRY lmn_gartedor_device_status_entry =
                            XMLMapperForSenders.XMLMapGartedorLnmDeviceStatusEntry(
                                o.identification_information,
                                "ON");
                        // If the language monitor cannot be reached, the device state cannot be
                        // asked for. The status monitor is then told it is disconnected and is
                        // dropped.
                        languageMonitorProxy.lmn_gartedor_device_status(lmn_gartedor_device_status_entry);
                    }
                    catch (GARTEDOR_LanguageMonitorCommunicationException e)
                    {
                        lUPSLogger.Error(e.ToString());
                        try
                        {
                            printLocalProxy.NotifyDisconnectionStatus();
                        }
                        catch (GARTEDOR_StatusMonitorCommunicationException e2)
                        {
                            lUPSLogger.Error(e2.ToString());
                        }
                        finally
                        {
                            // This runs in finally, so the proxy is dropped even when the
                            // disconnection notice fails. On this path the session is disposed
                            // without an exit message, because the pipe to the language monitor
                            // has just failed.
                            printLocalProxy = null;
                            if (!HasPrintClient() && !HasPrintLocal())
                            {
                                Dispose();
                            }
                        }
                    }
                    catch (GARTEDOR_StatusMonitorCommunicationException e)
                    {
                        lUPSLogger.Error(e.ToString());
                        printLocalProxy = null;
                        // The exit is sent only when no print client is left either. Otherwise the
                        // session keeps serving the remaining clients.
                        if (!HasPrintClient() && !HasPrintLocal())
                        {
                            // If Print Client and StatusMonitor is removed then, 
                            // Notify LanguageMonitor with lmn_gartedor_exit to close 
                            // the current PrintSession
                            LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(o.identification_information);
                            try
                            {
                                languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                            }
                            catch (GARTEDOR_LanguageMonitorCommunicationException e2)
                            {
                                lUPSLogger.Error(e2.ToString());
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
                    // Asking for device info registers the print client as a listener of this
                    // session if it was not one yet, so from here on it counts in HasPrintClient.
                    PrintClientProxy printClientProxy =
                        ProducePrintClientProxy(clientAddress);

                    try
                    {
                        // Propagate the device information request from the print client to
                        // the printer driver after translate the GARTEDOR_SMN_DEVICE_INFO_ENTRY 
                        // instance into LMN_GARTEDOR_DEVICE_STATUS_ENTRY instance
                        LMN_GARTEDOR_DEVICE_STATUS_ENTRY lmn_gartedor_device_status_entry =
                            XMLMapperForSenders.XMLMapGartedorLnmDeviceStatusEntry(
                                o.identification_information,
                                "ON");
                        languageMonitorProxy.lmn_gartedor_device_status(lmn_gartedor_device_status_entry);
                    }
                    catch (GARTEDOR_LanguageMonitorCommunicationException e)
                    {
                        lUPSLogger.Error(e.ToString());

                        // Language monitor is down so just remove the print client
                        // for now. No need to send the the device info to the 
                        // Language monitor. It should be also down and there is 
                        // nothing we can do for it. 
                        DeletePrintClientProxy(clientAddress);

                        try
                        {
                            // Send the special connection status (-1) about the
                            // disconnection from the language monitor.
                            printClientProxy.ClientConnectionStatus(printerDriver.PrinterName,
                                "-1");
                        }
                        catch (GARTEDOR_PrintClientCommunicationException e2)
                        {
                            // Print Client is down so just remove it for now.
                            // No need to send the connection status to the 
                            // Print Client. It should be also down and there is 
                            // nothing we can do for it.
                            lUPSLogger.Error(e2.ToString());
                            // The address was already removed above, so this second removal only
                            // logs nothing and returns.
                            DeletePrintClientProxy(clientAddress);
                        }
                        finally
                        {
                            // As in the status monitor branch, the language monitor is not told to
                            // exit here because its pipe already failed.
                            if (!HasPrintClient() && !HasPrintLocal())
                            {
                                Dispose();
                            }
                        }
                    }
                    catch (GARTEDOR_PrintClientCommunicationException e)
                    {
                        lUPSLogger.Error(e.ToString());

                        // Print Client is down so just remove it for now.
                        // It should be also down and there is 
                        // nothing we can do for it.
                        DeletePrintClientProxy(clientAddress);

                        // The session closes only if this client was the last listener and no
                        // status monitor is running.
                        if (!HasPrintClient() && !HasPrintLocal())
                        {
                            // If Print Client and StatusMonitor is removed then, 
                            // Notify LanguageMonitor with lmn_gartedor_exit to close 
                            // the current PrintSession
                            LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(o.identification_information);
                            try
                            {
                                languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                            }
                            catch (GARTEDOR_LanguageMonitorCommunicationException e2)
                            {
                                lUPSLogger.Error(e2.ToString());
                            }
                            finally
                            {
                                Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                lUPSLogger.Error(e.ToString());
                Shutdown();
            }

            lUPSLogger.Info("==<< GetDeviceInfo");
        }

        public override void CancelJob(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, bool isSMMessage, String clientAddress)
        {
           lUPSLogger.Warn("Canceling a Job is not supported in USB Devices");
        }

        public override void Dispose()
        {
            lUPSLogger.Info("Local Usb PrintSession (" + printerDriver.PrinterName + ") is disposed.");

            // The base Dispose clears the jobs, the print clients and the status monitor proxy.
            base.Dispose();
        }

    }
}
