/*
 * Relays one printer's events to a status monitor process over a named pipe through
 * StatusMonitorProxy, and launches that process. The pipe name is the fixed prefix plus
 * SecurityUtil.KDHashUnicode of the printer name, and Show passes the same name with /N: so the
 * launched process can reach the pipe. Page, job-status and device-alert events are queued while
 * DeviceInfoCalled is false and are sent straight through once a caller sets it true. The matching
 * ReNotify methods then drain each queue in arrival order. Device info, disconnection and
 * service-status messages are never queued.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.Utils;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// A notification UI is launched for each applicable printer (e.g. a printer that has a supported url data extension) 
    /// during subscription initialization for each user session. Notification UI sends job status events via ipc to it corresponding UI.
    /// </summary>
    public class NotificationUI
    {              
        private const string PIPE_NAME_PREFIX = @"\\.\pipe\examplevendor\status_monitor\";

        private readonly ILog notifUILogger;
        
        private string printerName;
        /// <summary>
        /// Bound to one pipe name at construction; every send in this class goes through it.
        /// </summary>
        private StatusMonitorProxy smProxy;
        
        /// <summary>
        /// Gate for buffering: while false, page, job-status and device-alert events are queued;
        /// while true, they are sent at once. Only the DeviceInfoCalled setter changes it after
        /// construction.
        /// </summary>
        private bool isDeviceInfoCalled;
        private bool isShareMode = false;

        /// <summary>
        /// FIFO buffers, one per event kind. They fill while the gate is closed and are emptied
        /// only by the ReNotify methods.
        /// </summary>
        private Queue<SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY> jobStatusBuffer;
        private Queue<SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY> deviceAlertBuffer;
        private Queue<SMN_GARTEDOR_PAGE_ENTRY> pageSentBuffer;
        /// <summary>
        /// Holds the latest device info passed to NotifyDeviceInfo, whether or not sending it
        /// succeeded.
        /// </summary>
        private SMN_GARTEDOR_DEVICE_INFO_ENTRY deviceInfoBuffer;

        /// <summary>
        /// Constructor for Notification UI
        /// </summary>
        /// <param name="printer">Name of the printer</param>
        /// <param name="shareMode">Indicates if the printer is in share mode</param>
        public NotificationUI(string printer, bool shareMode)
        {
            this.notifUILogger = LogManager.GetLogger(typeof(NotificationUI));

            printerName = printer;
            smProxy = new StatusMonitorProxy(PIPE_NAME_PREFIX + NordeTia.Utils.SecurityUtil.KDHashUnicode(printer));

            jobStatusBuffer = new Queue<SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY>();
            deviceAlertBuffer = new Queue<SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY>();
            pageSentBuffer = new Queue<SMN_GARTEDOR_PAGE_ENTRY>();
            
            deviceInfoBuffer = null;

            isShareMode = shareMode;
            isDeviceInfoCalled = false;
        }    
            
        /// <summary>
        /// Setting this true does not flush the buffers; the ReNotify methods must be called to
        /// send events queued before the switch.
        /// </summary>
        public bool DeviceInfoCalled 
        {
            get { return isDeviceInfoCalled; }
            set { isDeviceInfoCalled = value; } 
        }

        private string GetStatusMonitorPath()
        {
            // Reads the machine-level PROCESSOR_ARCHITECTURE variable. AMD64 picks the x64 driver
            // folder, ARM64 the ARM64 folder, and any other value or a missing variable falls to
            // w32x86. For example, AMD64 gives the system directory joined with
            // spool\drivers\x64\3\KDSSTM.exe.
            if ("AMD64".Equals(System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", System.EnvironmentVariableTarget.Machine)))
            {
                notifUILogger.Info("Processor Architecture = " + System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", System.EnvironmentVariableTarget.Machine));
                return Path.Combine(System.Environment.SystemDirectory, "spool", "drivers", "x64", "3", "KDSSTM.exe");
            }
            else if ("ARM64".Equals(System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", System.EnvironmentVariableTarget.Machine)))
            {
                notifUILogger.Info("Processor Architecture = " + System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", System.EnvironmentVariableTarget.Machine));
                return Path.Combine(System.Environment.SystemDirectory, "spool", "drivers", "ARM64", "3", "KDSSTM.exe");
            }
            else
            {
                notifUILogger.Info("Processor Architecture = " + System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", System.EnvironmentVariableTarget.Machine));
                return Path.Combine(System.Environment.SystemDirectory, "spool", "drivers", "w32x86", "3", "KDSSTM.exe");
            }
        }

        /// <summary>
        /// Show notification UI.
        /// </summary>
        public void Show()
        {
            notifUILogger.Info("==>> Show StatusMonitor (" + printerName + ")");

            // The prefix ends in a backslash, so Path.Combine adds no separator and the result
            // matches the pipe name given to smProxy, as long as the hashed part is not a rooted
            // path.
            string printerNamehash = Path.Combine(PIPE_NAME_PREFIX, NordeTia.Utils.SecurityUtil.KDHashUnicode(printerName));
            // Double quotes become %22 so the name cannot close the quoted /P argument; for
            // example, a printer named A"B is passed as /P:"A%22B".
            string escapedPrinterName = Regex.Replace(printerName, @"""", "%22");

            string pathAndArgs = String.Empty;
            // Shared printers get an extra /S switch; otherwise the two command lines are the
            // same.
            if(isShareMode) //shared printer
                pathAndArgs = GetStatusMonitorPath() + @" /S /P:""" + escapedPrinterName + @""" /N:" + printerNamehash;
            else //local printer
                pathAndArgs = GetStatusMonitorPath() + @" /P:""" + escapedPrinterName + @""" /N:" + printerNamehash;

            // The launch result is only logged and changes no state.
            bool isLaunched = UserDomainUtil.LaunchProcess(pathAndArgs);

            notifUILogger.Info("==<< Show StatusMonitor (LaunchProcess = " + isLaunched.ToString() + ")");
        }

        /// <summary>
        /// Notifies page sent.
        /// </summary>
        /// <param name="o">SMN_GARTEDOR_PAGE_ENTRY</param>
        public void NotifyPageSent(SMN_GARTEDOR_PAGE_ENTRY o)
        {
            // The log reads o.identification_information first, so a null entry throws here before
            // anything is queued or sent.
            notifUILogger.Info("==>> NotifyPageSent(" + printerName + ") : Ref ID (" + o.identification_information.job_reference_id + ")");

            //If DeviceInfo API is not yet called, store events into it's respective buffer
            if (isDeviceInfoCalled == false)
            {
                notifUILogger.Info("Storing Page entry to buffer");
                pageSentBuffer.Enqueue(o);
            }
            else
                smProxy.smn_gartedor_page(o);
            
            notifUILogger.Info("==<< NotifyPageSent");
        }

        /// <summary>
        /// Re-Notifies page sent.
        /// </summary>
        public void ReNotifyPageSent()
        {
            notifUILogger.Info("==>> ReNotifyPageSent (" + printerName + ")");

            // Entries are sent in arrival order. Each is dequeued before it is sent, so if a send
            // throws, that entry is lost and the rest stay queued.
            while (pageSentBuffer.Count > 0)
            {
                SMN_GARTEDOR_PAGE_ENTRY o = pageSentBuffer.Dequeue();
                smProxy.smn_gartedor_page(o);  
            }
            
            notifUILogger.Info("==<< ReNotifyPageSent");
        }

        /// <summary>
        /// Notifies job status information.
        /// </summary>
        /// <param name="o">SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY</param>
        public void NotifyJobStatusInfo(SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY o)
        {
            notifUILogger.Info("==>> NotifyJobStatusInfo (" + printerName + ") : Ref ID (" + o.identification_information.job_reference_id + ")");

            //If DeviceInfo API is not yet called, store events into it's respective buffer
            if (isDeviceInfoCalled == false)
            {
                notifUILogger.Info("Storing Job Status to buffer");
                jobStatusBuffer.Enqueue(o);
            }
            else
                smProxy.smn_gartedor_job_status_event(o);

            notifUILogger.Info("==<< NotifyJobStatusInfo");
        }

        /// <summary>
        /// Re-Notifies job status information.
        /// </summary>
        public void ReNotifyJobStatusInfo()
        {
            notifUILogger.Info("==>> ReNotifyJobStatusInfo (" + printerName + ")");

            // Same draining as ReNotifyPageSent: an entry whose send throws has already left the
            // queue.
            while (jobStatusBuffer.Count > 0)
            {
                SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY o = jobStatusBuffer.Dequeue();
                smProxy.smn_gartedor_job_status_event(o);  
            }

            notifUILogger.Info("==<< ReNotifyJobStatusInfo");
        }

        /// <summary>
        /// Notifies device information.
        /// </summary>
        /// <param name="o">SMN_GARTEDOR_DEVICE_INFO_ENTRY</param>
        public void NotifyDeviceInfo(SMN_GARTEDOR_DEVICE_INFO_ENTRY o)
        {
            notifUILogger.Info("==>> NotifyDeviceInfo (" + printerName + ")");
            
            // Stored before the send so the latest value is kept even when the pipe cannot be
            // reached yet.
            deviceInfoBuffer = o;

            try
            {
                smProxy.smn_gartedor_device_info(deviceInfoBuffer);
            }
            catch (GARTEDOR_StatusMonitorCommunicationException e)
            {
                // Only the proxy's communication exception is caught here; any other exception
                // reaches the caller.
                notifUILogger.Warn("StatusMonitor is not yet ready. Saving device info to buffer. Exception : " + e.ToString());
            }

            notifUILogger.Info("==<< NotifyDeviceInfo");
        }

        /// <summary>
        /// Notifies disconnection status.
        /// </summary>
        public void NotifyDisconnectionStatus()
        {
            notifUILogger.Info("==>> NotifyDisconnectionStatus (" + printerName + ")");

            // A disconnection is reported as a device alert whose USB alert code1 is -1 with
            // code1Specified set, and it is sent at once regardless of the buffering gate.
            IDENTIFICATION_ENTRY entryID = new IDENTIFICATION_ENTRY();
            entryID.printer_name = printerName;
            USB_ALERT_INFORMATION_ENTRY entry1 = new USB_ALERT_INFORMATION_ENTRY();
            entry1.code1 = -1;
            entry1.code1Specified = true;

            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY o = XMLMapperForSenders.XMLMapGartedorDeviceAlertEventEntry(entryID, entry1);
            smProxy.smn_gartedor_device_alert_event(o);          
                        
            notifUILogger.Info("==<< NotifyDisconnectionStatus");
        }

        /// <summary>
        /// Notifies device alert.
        /// </summary>
        /// <param name="o">SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY</param>
        public void NotifyDeviceAlert(SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY o)
        {
            notifUILogger.Info("==>> NotifyDeviceAlert (" + printerName + ")");

            //If DeviceInfo API is not yet called, store events into it's respective buffer
            if (isDeviceInfoCalled == false)
            {
                notifUILogger.Info("Storing Device Alert to buffer");
                deviceAlertBuffer.Enqueue(o);
            }
            else
                smProxy.smn_gartedor_device_alert_event(o);
            
            notifUILogger.Info("==<< NotifyDeviceAlert");
        }

        /// <summary>
        /// Re-notifies device alert.
        /// </summary>
        public void ReNotifyDeviceAlert()
        {
            notifUILogger.Info("==>> ReNotifyDeviceAlert (" + printerName + ")");

            // Same draining as the other ReNotify methods: an entry whose send throws has already
            // left the queue.
            while (deviceAlertBuffer.Count > 0)
            {
                SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY o = deviceAlertBuffer.Dequeue();
                smProxy.smn_gartedor_device_alert_event(o);  
            }

            notifUILogger.Info("==<< ReNotifyDeviceAlert");
        }

        public void NotifyServiceStatus(string serviceStatus)
        {
            notifUILogger.Info("==>> NotifyServiceStatus (" + printerName + ")");

            // Sent immediately regardless of DeviceInfoCalled; the entry carries only the printer
            // name and the given status string.
            SMN_GARTEDOR_SERVICE_STATUS_ENTRY o = XMLMapperForSenders.XMLMapGartedorServiceStatusEntry(new IDENTIFICATION_ENTRY { printer_name = printerName }, serviceStatus);
            smProxy.smn_gartedor_service_status(o);

            notifUILogger.Info("==<< NotifyServiceStatus");
        }
    }
}
