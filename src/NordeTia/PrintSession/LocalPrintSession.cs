using System;
using System.Collections.Generic;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.WCFContractData;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.Utils;
using log4net;

namespace NordeTia.PrintSession
{
    /// <summary>
    /// Base of the local print sessions. A local print session follows the jobs printed on one
    /// printer driver of this machine: the language monitor of the driver sends the job messages
    /// through the nordetia pipe, the session answers the language monitor and passes the job
    /// events to the status monitor of the user (NotificationUI) and to the print clients that
    /// follow the shared printer (PrintClientProxy).
    /// </summary>
    public abstract class LocalPrintSession : Session
    {
        private const string LANGUAGE_MONITOR_PIPE_NAME = @"\\.\pipe\kyoceradocumentsolutions\language_monitor";

        private readonly ILog lPSLogger;

        protected PrinterDriver printerDriver;
        protected Dictionary<string, JobInfo> jobCache;
        protected Dictionary<string, PrintClientProxy> printClientProxyList;
        protected NotificationUI printLocalProxy;
        protected LanguageMonitorSender languageMonitorProxy;

        protected LocalPrintSession(PrinterDriver _printerDriver)
        {
            lPSLogger = LogManager.GetLogger(typeof(LocalPrintSession));

            printerDriver = _printerDriver;
            jobCache = new Dictionary<string, JobInfo>();
            printClientProxyList = new Dictionary<string, PrintClientProxy>();
            // The status monitor is started only by the first local JobInit.
            printLocalProxy = null;
            languageMonitorProxy = new LanguageMonitorSender(LANGUAGE_MONITOR_PIPE_NAME);
        }

        public string PrinterDriverName
        {
            get { return printerDriver.PrinterName; }
        }

        /// <summary>
        /// A new job is printed (gartedor_lnm_init): keep the job, answer its reference id to the
        /// language monitor and start the status monitor if it is not running yet.
        /// </summary>
        public virtual void JobInit(GARTEDOR_LNM_INIT_ENTRY o, string clientAddress)
        {
            lPSLogger.Info("==>> JobInit (" + printerDriver.PrinterName + ")");
            try
            {
                JobInfo jobInfo = new JobInfo();
                jobInfo.JobReferenceID = Guid.NewGuid().ToString();
                jobInfo.JobStatusFilterID = NordeTia.Common.CommonUtil.GetJobStatusFilterID();
                jobInfo.JobName = o.identification_information != null ? o.identification_information.job_name : string.Empty;
                jobInfo.ClientAddress = clientAddress;
                // The key is a fresh GUID, so every JobInit adds a new entry. The same id goes to
                // the language monitor below and comes back in later job messages to find this
                // JobInfo.
                jobCache[jobInfo.JobReferenceID] = jobInfo;

                lPSLogger.Info("Job (" + jobInfo.JobName + ") has Ref ID (" + jobInfo.JobReferenceID + ")");

                // The status monitor is created only for a job of this machine and only once per
                // session. Later local jobs reuse it until it is set back to null on exit or on a
                // send failure.
                if (!IsPrintClientAddress(clientAddress) && printLocalProxy == null)
                {
                    printLocalProxy = new NotificationUI(printerDriver.PrinterName, false);
                    printLocalProxy.Show();
                }

                if (IsPrintClientAddress(clientAddress))
                {
                    // The job comes from a print client: it follows the job with its own status monitor
                    PrintClientInitData clientData = new PrintClientInitData();
                    clientData.ServerIPAddress = LocalMachineDomainUtil.GetLocalHostAddress();
                    clientData.JobRefID = jobInfo.JobReferenceID;
                    clientData.JobStatusFilterID = jobInfo.JobStatusFilterID;
                    clientData.PrinterPortType = (int)printerDriver.Printer.PrinterConnectionType;
                    try
                    {
                        ProducePrintClientProxy(clientAddress).gartedor_lnm_init(o, clientData);
                    }
                    catch (GARTEDOR_PrintClientCommunicationException e)
                    {
                        lPSLogger.Error(e.ToString());
                        // A print client that cannot be reached loses its proxy, but the job stays
                        // in the cache and its reference id is still sent to the language monitor
                        // below.
                        DeletePrintClientProxy(clientAddress);
                    }
                }

                LMN_GARTEDOR_JOB_ID_ENTRY lmn_gartedor_job_id_entry =
                    XMLMapperForSenders.XMLMapGartedorLnmInitEntry(
                        o.identification_information,
                        jobInfo.JobReferenceID,
                        jobInfo.JobStatusFilterID);
                try
                {
                    languageMonitorProxy.lmn_gartedor_job_id(lmn_gartedor_job_id_entry);
                }
                catch (GARTEDOR_LanguageMonitorCommunicationException e)
                {
                    lPSLogger.Error(e.ToString());
                    // Only this job is dropped when its id cannot be delivered. The session is
                    // disposed only when no other job is left in the cache.
                    jobCache.Remove(jobInfo.JobReferenceID);
                    if (jobCache.Count == 0)
                    {
                        Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                lPSLogger.Error(e.ToString());
                // Any other failure ends the whole session, and the language monitor is sent an
                // exit for it.
                Shutdown();
            }

            lPSLogger.Info("==<< JobInit");
        }

        /// <summary>
        /// All the job data has been sent to the printer (gartedor_lnm_job_sent): tell the
        /// status monitor (or the print client of the job) how many pages.
        /// </summary>
        public virtual void JobSent(GARTEDOR_LNM_JOB_SENT_ENTRY o)
        {
            lPSLogger.Info("==>> JobSent (" + printerDriver.PrinterName + ") : "
                + "Ref ID (" + o.identification_information.job_reference_id + ")");
            try
            {
                JobInfo jobInfo;
                int totalPage = 0;
                // Worked example: an earlier page read stored 12 pages. A page_count of 0 keeps
                // 12, and a page_count of 15 sends 15. With an unknown reference id, jobInfo stays
                // null and totalPage is page_count or 0.
                if (jobCache.TryGetValue(o.identification_information.job_reference_id, out jobInfo))
                {
                    totalPage = jobInfo.TotalPage;
                }
                if (o.page_count > 0)
                {
                    totalPage = o.page_count;
                }

                // A job with an unknown reference id has no client address, so it always takes the
                // status monitor branch.
                if (jobInfo != null && IsPrintClientAddress(jobInfo.ClientAddress))
                {
                    PrintClientProxy printClientProxy = ProducePrintClientProxy(jobInfo.ClientAddress);
                    try
                    {
                        printClientProxy.gartedor_lnm_job_sent(o);
                    }
                    catch (GARTEDOR_PrintClientCommunicationException e)
                    {
                        lPSLogger.Error(e.ToString());
                        DeletePrintClientProxy(jobInfo.ClientAddress);
                        // Send failures end the session only when neither a print client nor the
                        // status monitor is left.
                        ExitWhenNobodyListens(o.identification_information);
                    }
                }
                else if (HasPrintLocal())
                {
                    SMN_GARTEDOR_PAGE_ENTRY smn_gartedor_page_entry =
                        XMLMapperForSenders.XMLMapGartedorLnmPageEntry(o.identification_information, totalPage, true);
                    try
                    {
                        printLocalProxy.NotifyPageSent(smn_gartedor_page_entry);
                    }
                    catch (GARTEDOR_StatusMonitorCommunicationException e)
                    {
                        lPSLogger.Error(e.ToString());
                        printLocalProxy = null;
                        ExitWhenNobodyListens(o.identification_information);
                    }
                }
            }
            catch (Exception e)
            {
                lPSLogger.Error(e.ToString());
                Shutdown();
            }

            lPSLogger.Info("==<< JobSent");
        }

        public abstract void SetJobUserInfo(GARTEDOR_LNM_USER_INFO_ENTRY o);

        public abstract void JobPageRead(GARTEDOR_LNM_PAGE_ENTRY o);

        public abstract void SetUSBDeviceInfo(GARTEDOR_LNM_DEVICE_INFO_ENTRY o);

        public abstract void SetNetDeviceInfo(IDENTIFICATION_ENTRY idEntry);

        public abstract void UsbJobStatus(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o);

        public abstract void UsbDeviceAlert(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o);

        public abstract void NetJobStatus(KDJobManagement.job_status_informationEvent1 o);

        public abstract void NetDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 o);

        public abstract void GetDeviceInfo(GARTEDOR_SMN_DEVICE_INFO_ENTRY o, bool isSMMessage, String clientAddress);

        public abstract void CancelJob(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, bool isSMMessage, String clientAddress);

        /// <summary>
        /// The status monitor asks to refresh the device alerts (gartedor_smn_alert_refresh).
        /// The USB language monitor sends its alerts by itself.
        /// </summary>
        public virtual void AlertRefresh(GARTEDOR_SMN_ALERT_REFRESH_ENTRY o)
        {
            lPSLogger.Warn("Alert refresh is not supported for (" + printerDriver.PrinterName + ")");
        }

        /// <summary>
        /// The status monitor (isSMMessage) or a print client exits: forget it, and when nobody
        /// follows the session any more, tell the language monitor to close the print session.
        /// </summary>
        public virtual void Exit(GARTEDOR_SMN_EXIT_ENTRY o, bool isSMMessage, String clientAddress)
        {
            lPSLogger.Info("==>> Exit (" + printerDriver.PrinterName + ")");
            try
            {
                // A status monitor message clears the local monitor whatever clientAddress holds.
                // Otherwise only the proxy registered under clientAddress is removed.
                if (isSMMessage)
                {
                    printLocalProxy = null;
                }
                else
                {
                    DeletePrintClientProxy(clientAddress);
                }

                ExitWhenNobodyListens(o.identification_information);
            }
            catch (Exception e)
            {
                lPSLogger.Error(e.ToString());
                Shutdown();
            }

            lPSLogger.Info("==<< Exit");
        }

        /// <summary>
        /// The printer driver information in the registry has changed.
        /// </summary>
        public virtual void PrinterDriverInfoUpdated()
        {
            lPSLogger.Info("==>> PrinterDriverInfoUpdated (" + printerDriver.PrinterName + ")");

            // Only a driver that is gone from the driver cache is reported as disconnected. The
            // session itself is not disposed here.
            if (PrinterDriverManager.Singleton.GetPrinterDriverFromCache(printerDriver.PrinterName) == null)
            {
                try
                {
                    if (HasPrintLocal())
                    {
                        printLocalProxy.NotifyDisconnectionStatus();
                    }
                }
                catch (GARTEDOR_StatusMonitorCommunicationException e)
                {
                    lPSLogger.Error(e.ToString());
                    printLocalProxy = null;
                }
            }

            lPSLogger.Info("==<< PrinterDriverInfoUpdated");
        }

        /// <summary>
        /// Ends the session: the language monitor is told to close the print session.
        /// </summary>
        public virtual void Shutdown()
        {
            lPSLogger.Info("Local PrintSession (" + PrinterDriverName + ") is shut down.");
            try
            {
                // The exit entry carries only the printer name, since Shutdown is not tied to one
                // job.
                languageMonitorProxy.lmn_gartedor_exit(XMLMapperForSenders.XMLMapLmnGartedorExitEntry(
                    XMLMapperForSenders.XMLMapGartedorIdentificationEntry(PrinterDriverName, "", "")));
            }
            catch (Exception e)
            {
                lPSLogger.Error(e.ToString());
            }
            finally
            {
                // This is in finally, so the session is disposed even when the language monitor
                // cannot be reached.
                Dispose();
            }
        }

        protected bool HasPrintClient()
        {
            return printClientProxyList.Count > 0;
        }

        protected bool HasPrintLocal()
        {
            return printLocalProxy != null;
        }

        /// <summary>
        /// A job or request comes from a print client when it carries the address of another machine.
        /// </summary>
        protected bool IsPrintClientAddress(String clientAddress)
        {
            return LocalMachineDomainUtil.IsClientAddress(clientAddress);
        }

        protected PrintClientProxy ProducePrintClientProxy(String clientAddress)
        {
            PrintClientProxy printClientProxy;
            // There is one proxy per client address. Creating it also registers the client as a
            // listener, so HasPrintClient is true from this call on.
            if (!printClientProxyList.TryGetValue(clientAddress, out printClientProxy))
            {
                printClientProxy = new PrintClientProxy(clientAddress);
                printClientProxyList.Add(clientAddress, printClientProxy);
            }
            return printClientProxy;
        }

        protected void DeletePrintClientProxy(String clientAddress)
        {
            // Dictionary.Remove throws on a null key, hence the null check. An address that is not
            // in the list is ignored.
            if (clientAddress != null && printClientProxyList.Remove(clientAddress))
            {
                lPSLogger.Info("Print client (" + clientAddress + ") is removed from (" + PrinterDriverName + ")");
            }
        }

        /// <summary>
        /// If Print Client and StatusMonitor are removed then, notify LanguageMonitor
        /// with lmn_gartedor_exit to close the current PrintSession
        /// </summary>
        protected void ExitWhenNobodyListens(IDENTIFICATION_ENTRY idEntry)
        {
            if (!HasPrintClient() && !HasPrintLocal())
            {
                // The exit uses the identification of the message being handled, and Dispose runs
                // in finally even when the pipe fails.
                LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit_entry = XMLMapperForSenders.XMLMapLmnGartedorExitEntry(idEntry);
                try
                {
                    languageMonitorProxy.lmn_gartedor_exit(lmn_gartedor_exit_entry);
                }
                catch (GARTEDOR_LanguageMonitorCommunicationException e)
                {
                    lPSLogger.Error(e.ToString());
                }
                finally
                {
                    Dispose();
                }
            }
        }

        public override void Dispose()
        {
            // After Dispose no reference id is found any more, and both HasPrintClient and
            // HasPrintLocal are false.
            jobCache.Clear();
            printClientProxyList.Clear();
            printLocalProxy = null;
            base.Dispose();
        }
    }
}
