using NordeTia.Utils;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.WCFContractData;
using NordeTia.MessageBroker.XSDContractData;
using System;
using System.Collections.Generic;
using log4net;

namespace NordeTia.PrintSession
{
    /// <summary>
    ///     Base of the client print sessions. A client print session follows a job that this machine
    ///     prints to a printer shared by a print server: the print server sends the job's messages
    ///     (language monitor, job status and device alert events) here through the print client host,
    ///     and the session hands them to the status monitor of this machine (share mode).
    ///     Requests of the status monitor go back to the print server.
    /// </summary>
    public abstract class ClientPrintSession : Session
    {
        private readonly ILog cPSLogger;

        protected string printerDriverName;
        protected string serverIPAddress;
        /// <summary>
        /// Keyed by job reference ID. A repeated JobInit for the same ID replaces the earlier
        /// entry. Dispose empties the cache.
        /// </summary>
        protected Dictionary<string, JobInfo> jobCache;
        /// <summary>
        /// Stays null until the first JobInit or GetDeviceInfo. Dispose sets it back to null, so
        /// the next of those calls creates a new one.
        /// </summary>
        protected NotificationUI printLocalProxy;
        protected PrintServerProxy printServerProxy;

        protected ClientPrintSession(string _printerName, string _serverIP)
        {
            cPSLogger = LogManager.GetLogger(typeof(ClientPrintSession));

            this.printerDriverName = _printerName;
            this.serverIPAddress = _serverIP;
            this.jobCache = new Dictionary<string, JobInfo>();
            this.printLocalProxy = null;
            // One proxy per session, bound to the server address given at construction.
            this.printServerProxy = new PrintServerProxy(_serverIP);
        }

        public string PrinterDriverName
        {
            get { return this.printerDriverName; }
        }

        public string ServerIPAddress
        {
            get { return this.serverIPAddress; }
        }

        /// <summary>
        ///     A new job is printed to the shared printer: keep the job and
        ///     start the status monitor (share mode) if it is not running yet.
        /// </summary>
        public virtual void JobInit(GARTEDOR_LNM_INIT_ENTRY o, PrintClientInitData clientData)
        {
            cPSLogger.Info("==>> Client JobInit (" + this.printerDriverName + ") : Ref ID (" + clientData.JobRefID + ")");
            try
            {
                JobInfo jobInfo = new JobInfo();
                jobInfo.JobReferenceID = clientData.JobRefID;
                jobInfo.JobStatusFilterID = clientData.JobStatusFilterID;
                // The job name is left empty when the entry carries no identification information.
                jobInfo.JobName = o.identification_information != null ? o.identification_information.job_name : string.Empty;
                jobInfo.ClientAddress = LocalMachineDomainUtil.GetLocalHostAddress();
                // The indexer is used rather than Add, so a duplicate reference ID overwrites the
                // entry instead of throwing.
                this.jobCache[clientData.JobRefID] = jobInfo;

                // Only the first job of the session opens the status monitor. Later jobs reuse the
                // one already shown.
                if (this.printLocalProxy == null)
                {
                    this.printLocalProxy = new NotificationUI(this.printerDriverName, true);
                    this.printLocalProxy.Show();
                }
            }
            catch (Exception ex)
            {
                cPSLogger.Error(ex.ToString());
                // Any failure ends the whole session, not just this job. The print server is told
                // to stop sending, and the session is disposed.
                this.Shutdown();
            }
            cPSLogger.Info("==<< Client JobInit");
        }

        /// <summary>
        ///     All the job data has been sent to the printer: tell the status monitor how many pages.
        /// </summary>
        public virtual void JobSent(GARTEDOR_LNM_JOB_SENT_ENTRY o)
        {
            cPSLogger.Info("==>> Client JobSent (" + this.printerDriverName + ") : Ref ID (" + o.identification_information.job_reference_id + ")");
            try
            {
                JobInfo jobInfo;
                // The page count sent to the status monitor is the one carried by this entry when
                // it is positive. Otherwise it is the count kept by JobPageRead. Example: cached 5
                // and page_count 0 gives 5; cached 5 and page_count 7 gives 7; an unknown job with
                // page_count 0 gives 0.
                int totalPage = 0;
                if (this.jobCache.TryGetValue(o.identification_information.job_reference_id, out jobInfo))
                {
                    totalPage = jobInfo.TotalPage;
                }
                if (o.page_count > 0)
                {
                    totalPage = o.page_count;
                }

                try
                {
                    SMN_GARTEDOR_PAGE_ENTRY pageEntry = XMLMapperForSenders.XMLMapGartedorLnmPageEntry(o.identification_information, totalPage, true);
                    this.printLocalProxy.NotifyPageSent(pageEntry);
                }
                catch (GARTEDOR_StatusMonitorCommunicationException ex)
                {
                    cPSLogger.Error(ex.ToString());
                    this.ExitPrintServer(o.identification_information);
                }
            }
            catch (Exception ex)
            {
                cPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cPSLogger.Info("==<< Client JobSent");
        }

        public abstract void SetJobUserInfo(GARTEDOR_LNM_USER_INFO_ENTRY o);

        public abstract void JobPageRead(GARTEDOR_LNM_PAGE_ENTRY o);

        public abstract void SetUSBDeviceInfo(GARTEDOR_LNM_DEVICE_INFO_ENTRY o);

        public abstract void SetNetDeviceInfo(IDENTIFICATION_ENTRY idEntry,
            KDDeviceInformation.get_device_identification_informationResponse idInfo,
            KDDeviceInformation.get_device_constitution_informationResponse constInfo,
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY alertInfo);

        public abstract void UsbJobStatus(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o);

        public abstract void UsbDeviceAlert(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o);

        public abstract void NetJobStatus(KDJobManagement.job_status_informationEvent1 o);

        public abstract void NetDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 o);

        public abstract void CancelJob(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, bool isSMMessage, string clientAddress);

        /// <summary>
        ///     The status monitor asks for the device information: send it what was kept until now
        ///     and pass the request to the print server, which answers through the print client host.
        /// </summary>
        public virtual void GetDeviceInfo(GARTEDOR_SMN_DEVICE_INFO_ENTRY o, bool isSMMessage, string clientAddress)
        {
            cPSLogger.Info("==>> Client GetDeviceInfo (" + this.printerDriverName + ")");
            try
            {
                // Device info can be asked for before any JobInit. In that case the proxy is
                // created here without calling Show.
                if (this.printLocalProxy == null)
                {
                    this.printLocalProxy = new NotificationUI(this.printerDriverName, true);
                }
                this.printLocalProxy.DeviceInfoCalled = true;

                try
                {
                    // re-notify the buffered events because the status monitor can be restarted.
                    this.printLocalProxy.ReNotifyJobStatusInfo();
                    this.printLocalProxy.ReNotifyDeviceAlert();
                    this.printLocalProxy.ReNotifyPageSent();

                    // The buffered events go out first; the request to the server comes after. The
                    // server's answer arrives later through the print client host.
                    this.printServerProxy.gartedor_smn_device_info(o, LocalMachineDomainUtil.GetLocalHostAddress());
                }
                catch (GARTEDOR_PrintServerCommunicationException ex)
                {
                    cPSLogger.Error(ex.ToString());
                    try
                    {
                        this.printLocalProxy.NotifyDisconnectionStatus();
                    }
                    catch (GARTEDOR_StatusMonitorCommunicationException exx)
                    {
                        cPSLogger.Error(exx.ToString());
                    }
                    finally
                    {
                        // Runs even when the disconnection notice itself fails, so the session
                        // always ends on this path.
                        this.Dispose();
                    }
                }
                catch (GARTEDOR_StatusMonitorCommunicationException ex)
                {
                    cPSLogger.Error(ex.ToString());
                    this.ExitPrintServer(o.identification_information);
                }
            }
            catch (Exception ex)
            {
                cPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cPSLogger.Info("==<< Client GetDeviceInfo");
        }

        /// <summary>
        ///     The status monitor exits: tell the print server to stop sending to this client and end the session.
        /// </summary>
        public virtual void Exit(GARTEDOR_SMN_EXIT_ENTRY o, bool isSMMessage, string clientAddress)
        {
            cPSLogger.Info("==>> Client Exit (" + this.printerDriverName + ")");
            this.ExitPrintServer(o.identification_information);
            cPSLogger.Info("==<< Client Exit");
        }

        /// <summary>
        ///     Connection status of the print server's language monitor; "-1" means it is disconnected.
        /// </summary>
        public virtual void ConnectionStatus(string connectionStatus)
        {
            cPSLogger.Info("==>> Client ConnectionStatus (" + this.printerDriverName + ") : " + connectionStatus);
            try
            {
                // Only "-1" is acted on; any other value is just logged. Without a proxy there is
                // no monitor to tell.
                if (connectionStatus == "-1" && this.printLocalProxy != null)
                {
                    this.printLocalProxy.NotifyDisconnectionStatus();
                }
            }
            catch (Exception ex)
            {
                cPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cPSLogger.Info("==<< Client ConnectionStatus");
        }

        /// <summary>
        ///     Service status of the print server, passed on to the status monitor.
        /// </summary>
        public virtual void ServiceStatus(string serviceStatus)
        {
            cPSLogger.Info("==>> Client ServiceStatus (" + this.printerDriverName + ") : " + serviceStatus);
            try
            {
                if (this.printLocalProxy != null)
                {
                    this.printLocalProxy.NotifyServiceStatus(serviceStatus);
                }
            }
            catch (Exception ex)
            {
                cPSLogger.Error(ex.ToString());
                this.Shutdown();
            }
            cPSLogger.Info("==<< Client ServiceStatus");
        }

        /// <summary>
        ///     Ends the session: the print server is told to stop sending to this client.
        /// </summary>
        public virtual void Shutdown()
        {
            cPSLogger.Info("Client PrintSession (" + this.printerDriverName + ") is shut down.");
            // No particular job is known here, so the exit entry carries only the printer driver
            // name, with the other two fields empty.
            this.ExitPrintServer(XMLMapperForSenders.XMLMapGartedorIdentificationEntry(this.printerDriverName, "", ""));
        }

        /// <summary>
        /// Always disposes the session, even when the exit message cannot be built or sent. Errors
        /// are only logged, so callers in catch blocks get no further exception.
        /// </summary>
        private void ExitPrintServer(IDENTIFICATION_ENTRY idEntry)
        {
            try
            {
                GARTEDOR_SMN_EXIT_ENTRY gartedor_smn_exit = XMLMapperForSenders.XMLMapGartedorSmnExitEntry(idEntry);
                this.printServerProxy.gartedor_smn_exit(gartedor_smn_exit, LocalMachineDomainUtil.GetLocalHostAddress());
            }
            catch (Exception ex)
            {
                cPSLogger.Error(ex.ToString());
            }
            finally
            {
                this.Dispose();
            }
        }

        public override void Dispose()
        {
            // Job data and the monitor proxy are dropped before the base session is disposed.
            this.jobCache.Clear();
            this.printLocalProxy = null;
            base.Dispose();
        }
    }
}
