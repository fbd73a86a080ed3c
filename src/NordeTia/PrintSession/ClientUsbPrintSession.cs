/*
 * Handles status callbacks for a printer attached over USB on the client side and forwards them to
 * a local status-monitor proxy. The job handlers work on the inherited jobCache, keyed by job
 * reference ID. JobPageRead stores a page count there. UsbJobStatus reads the job name from the
 * cache and can mark the job finished. If the local proxy throws a status-monitor communication
 * exception, the handler sends an exit entry to the print server and then disposes the session.
 * Any other exception that escapes a handler is logged and leads to Shutdown. The network,
 * user-info and cancel overrides only log a warning.
 */
using NordeTia.Utils;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.XSDContractData;
using System;
using log4net;

namespace NordeTia.PrintSession
{
    /// <summary>
    /// USB variant of ClientPrintSession in which only the USB callbacks do real work.
    /// </summary>
    public class ClientUsbPrintSession : ClientPrintSession
    {
        /// <summary>
        /// Per-class logger, created once in the constructor and used by every override.
        /// </summary>
        private readonly ILog cUPSLogger;

        /// <summary>
        /// Passes the printer name and server IP to the base unchanged and only adds the logger.
        /// </summary>
        public ClientUsbPrintSession(string _printerName, string _serverIP)
            : base(_printerName, _serverIP)
        {
            cUPSLogger = LogManager.GetLogger(typeof(ClientUsbPrintSession));
        }

        /// <summary>
        /// Logs a warning and returns, so the user info entry is dropped.
        /// </summary>
        public override void SetJobUserInfo(GARTEDOR_LNM_USER_INFO_ENTRY o)
        {
            cUPSLogger.Warn("Setting Job User Info not supported in USB Devices");
        }

        /// <summary>
        /// Copies page_count into TotalPage on the cached job whose reference ID matches. No cache
        /// entry is created here.
        /// </summary>
        public override void JobPageRead(GARTEDOR_LNM_PAGE_ENTRY o)
        {
            cUPSLogger.Info("==>> Client JobPageRead(" + this.printerDriverName + ") : Ref ID (" + o.identification_information.job_reference_id + ")");
            try
            {
                JobInfo jobInfo;

                // TryGetValue does not throw on an unknown ID; that case falls through to the
                // error log below.
                if (this.jobCache.TryGetValue(o.identification_information.job_reference_id, out jobInfo))
                {
                    jobInfo.TotalPage = o.page_count;
                }
                else
                {
                    cUPSLogger.Error("Cannot find Job with Reference ID (" + o.identification_information.job_reference_id + ") in the List");
                }
            }
            catch (Exception ex)
            {
                // Failures such as a null identification_information land here; the session is
                // shut down, and the closing log line still runs afterwards.
                cUPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cUPSLogger.Info("==<< Client JobPageRead");
        }

        /// <summary>
        /// Maps the identification and device information into a status-monitor entry and pushes it
        /// to the local proxy.
        /// </summary>
        public override void SetUSBDeviceInfo(GARTEDOR_LNM_DEVICE_INFO_ENTRY o)
        {
            cUPSLogger.Info("==>> Client SetUSBDeviceInfo (" + this.printerDriverName + ")");
            try
            {
                // This inner try catches only status-monitor communication failures; every other
                // exception goes to the outer catch and Shutdown.
                try
                {
                    SMN_GARTEDOR_DEVICE_INFO_ENTRY deviceInfo;
                    deviceInfo = XMLMapperForSenders.XMLMapGartedorSmnDeviceInfoEntry(o.identification_information, o.information);
                    this.printLocalProxy.NotifyDeviceInfo(deviceInfo);

                }
                catch (GARTEDOR_StatusMonitorCommunicationException ex)
                {
                    cUPSLogger.Error(ex.ToString());
                    try
                    {

                        GARTEDOR_SMN_EXIT_ENTRY gartedor_smn_exit;
                        // The exit entry is built from the same identification information as the
                        // failed notification and is sent together with the local host address.
                        gartedor_smn_exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(o.identification_information);
                        this.printServerProxy.gartedor_smn_exit(gartedor_smn_exit, LocalMachineDomainUtil.GetLocalHostAddress());
                    }
                    catch (GARTEDOR_PrintServerCommunicationException exx)
                    {
                        // A failure to reach the print server is only logged; the session is
                        // disposed in either case.
                        cUPSLogger.Error(exx.ToString());
                    }
                    finally
                    {
                        // Dispose runs even when the exit send throws something other than a
                        // print-server communication exception. That exception then reaches the
                        // outer catch, so Shutdown follows Dispose.
                        this.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                cUPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cUPSLogger.Info("==<< Client SetUSBDeviceInfo");
        }

        public override void SetNetDeviceInfo(IDENTIFICATION_ENTRY idEntry, KDDeviceInformation.get_device_identification_informationResponse idInfo, KDDeviceInformation.get_device_constitution_informationResponse constInfo, SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY alertInfo)
        {
            cUPSLogger.Warn("Network Set Device Info is not supported in USB Devices");
        }

        /// <summary>
        /// Turns a USB job status event into a status-monitor job status entry for a cached job.
        /// Events for unknown reference IDs send nothing.
        /// </summary>
        public override void UsbJobStatus(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o)
        {
            cUPSLogger.Info("==>> Client UsbJobStatus (" + this.printerDriverName + ") : Ref ID (" + o.identification_information.job_reference_id + ")");
            try
            {
                JobInfo jobInfo;
                if (this.jobCache.TryGetValue(o.identification_information.job_reference_id, out jobInfo))
                {
                    // Only the exact string "COMPLETED" sets IsFinished; "completed" or any other
                    // status leaves it unchanged, and nothing here resets it to false.
                    if (o.information.job_status != null && o.information.job_status.status == "COMPLETED")
                    {
                        jobInfo.IsFinished = true;
                    }

                    // These defaults are sent when the optional parts are missing. For example,
                    // with job_status and optional_information both null, the entry carries a null
                    // status, null completion information, 0 pages and a specified flag of false.
                    string statusForSM = null;
                    string completeInformationForSM = null;
                    int printedPagesForSM = 0;
                    bool printedPagesForSMSpecified = false;

                    if (o.information.job_status != null)
                    {
                        statusForSM = o.information.job_status.status;
                        completeInformationForSM = o.information.job_status.complete_information;
                    }

                    if (o.information.optional_information != null)
                    {
                        printedPagesForSM = o.information.optional_information.printed_pages;
                        // The specified flag is copied separately, so a real count of 0 can be
                        // told apart from an absent count.
                        printedPagesForSMSpecified = o.information.optional_information.printed_pagesSpecified;
                    }

                    SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY SMN_Entry;
                    // The job name comes from the cache entry, not from the event.
                    SMN_Entry = XMLMapperForSenders.XMLMapGartedorSmnJobStatusEventEntry(this.printerDriverName, jobInfo.JobName, o.identification_information.job_reference_id, statusForSM, completeInformationForSM, printedPagesForSM, printedPagesForSMSpecified);
                    try
                    {
                        // Only this notification call is guarded by the exit-and-dispose path
                        // below; mapping errors above go to the outer catch.
                        this.printLocalProxy.NotifyJobStatusInfo(SMN_Entry);
                    }
                    catch (GARTEDOR_StatusMonitorCommunicationException ex)
                    {
                        cUPSLogger.Error(ex.ToString());
                        try
                        {
                            // Same exit-then-dispose sequence as in SetUSBDeviceInfo, using this
                            // event's identification information.
                            GARTEDOR_SMN_EXIT_ENTRY gartedor_smn_exit;
                            gartedor_smn_exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(o.identification_information);
                            this.printServerProxy.gartedor_smn_exit(gartedor_smn_exit, LocalMachineDomainUtil.GetLocalHostAddress());
                        }
                        catch (GARTEDOR_PrintServerCommunicationException exx)
                        {
                            cUPSLogger.Error(exx.ToString());
                        }
                        finally
                        {
                            this.Dispose();
                        }
                    }
                }
                else
                {
                    // Nothing is forwarded for an unknown ID, and IsFinished is not touched.
                    cUPSLogger.Error("Cannot find job with ref id (" + o.identification_information.job_reference_id + ") in the List");
                }

            }
            catch (Exception ex)
            {
                cUPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cUPSLogger.Info("==<< Client UsbJobStatus");
        }

        /// <summary>
        /// Maps a USB device alert into a status-monitor alert and pushes it to the local proxy. It
        /// uses the same two-level error handling as SetUSBDeviceInfo.
        /// </summary>
        public override void UsbDeviceAlert(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o)
        {
            cUPSLogger.Info("==>> Client UsbDeviceAlert (" + this.printerDriverName + ")");
            try
            {
                try
                {
                    SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY SMN_Entry;
                    // Both parts of the alert go to the mapper unchecked; an exception from it
                    // skips the exit path and goes straight to Shutdown.
                    SMN_Entry = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(o.identification_information, o.information);
                    this.printLocalProxy.NotifyDeviceAlert(SMN_Entry);
                }
                catch (GARTEDOR_StatusMonitorCommunicationException ex)
                {
                    cUPSLogger.Error(ex.ToString());
                    try
                    {
                        GARTEDOR_SMN_EXIT_ENTRY gartedor_smn_exit;
                        gartedor_smn_exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(o.identification_information);
                        this.printServerProxy.gartedor_smn_exit(gartedor_smn_exit, LocalMachineDomainUtil.GetLocalHostAddress());
                    }
                    catch (GARTEDOR_PrintServerCommunicationException exx)
                    {
                        cUPSLogger.Error(exx.ToString());
                    }
                    finally
                    {
                        this.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                cUPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cUPSLogger.Info("==<< Client UsbDeviceAlert");
        }

        /// <summary>
        /// Logs a warning only; network job status events are ignored by this session.
        /// </summary>
        public override void NetJobStatus(KDJobManagement.job_status_informationEvent1 o)
        {
            cUPSLogger.Warn("Network Job Status Event is not supported in USB Devices");
        }

        /// <summary>
        /// Logs a warning only; network device alerts are ignored by this session.
        /// </summary>
        public override void NetDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 o)
        {
            cUPSLogger.Warn("Network Device Alert Event is not supported in USB Devices");
        }

        /// <summary>
        /// Logs a warning only. The cancel entry, the isSMMessage flag and the client address are
        /// not used.
        /// </summary>
        public override void CancelJob(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, bool isSMMessage, string clientAddress)
        {
            cUPSLogger.Warn("Canceling a Job is not supported in USB Devices");
        }

        /// <summary>
        /// Logs the disposal with the driver name before delegating to the base. The handlers above
        /// call this after a status-monitor communication failure.
        /// </summary>
        public override void Dispose()
        {
            cUPSLogger.Info("Client Usb PrintSession (" + this.printerDriverName + ") is disposed.");
            base.Dispose();
        }
    }
}
