using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NordeTia.PipeLib;
using NordeTia.PrintSession;
using NordeTia.MessageBroker.XSDContractData;
using log4net;

namespace NordeTia.MessageBroker
{
    /// <summary>
    /// Pipe server of the nordetia pipe. The language monitor of the printer drivers
    /// (gartedor_lnm_*) and the status monitors (gartedor_smn_*) write one nordetiaRequest
    /// per connection. The language monitor messages go to the local print session of the
    /// printer named in the message, the status monitor messages go to SMToGARTEDORMessaging.
    /// Answers go back through the language monitor's own pipe (LanguageMonitorSender).
    /// </summary>
    public class GARTEDORPipeMessageReceiverHost
    {
        /// <summary>
        /// Created when the type is first used. Its constructor makes the status monitor handler
        /// and the language monitor sender that every message uses.
        /// </summary>
        private static GARTEDORPipeMessageReceiverHost singleton = new GARTEDORPipeMessageReceiverHost();
        public static GARTEDORPipeMessageReceiverHost Singleton { get { return singleton; } }

        private readonly ILog logger = LogManager.GetLogger(typeof(GARTEDORPipeMessageReceiverHost));
        private readonly object synchronizer = new object();

        private AsyncPipeServer pipeServer;
        private string endpointAddress;
        private SMToGARTEDORMessaging smToGartedorMessaging;
        private LanguageMonitorSender languageMonitorSender = null;

        private GARTEDORPipeMessageReceiverHost()
        {
            pipeServer = null;
            endpointAddress = string.Empty;
            smToGartedorMessaging = new SMToGARTEDORMessaging();
	        languageMonitorSender = new LanguageMonitorSender("\\\\.\\pipe\\kyoceradocumentsolutions\\language_monitor");
        }

        /// <summary>
        /// Name of the pipe the host serves
        /// </summary>
        public string EndpointAddress
        {
            get { return endpointAddress; }
        }

        /// <summary>
        /// Starts serving the pipe (nothing is done if it is already served).
        /// </summary>
        public void Start(string pipeName)
        {
            // The lock keeps concurrent Start and Stop calls on one pipeServer. A running server
            // is kept even when pipeName differs. A stopped or missing one is replaced by a new
            // server on pipeName.
            lock (synchronizer)
            {
                if (pipeServer != null && pipeServer.IsRunning)
                {
                    logger.Info("Pipe server " + endpointAddress + " is already running");
                    return;
                }

                pipeServer = new AsyncPipeServer(pipeName);
                pipeServer.OnMessageReceived += new MessageReceivedEventHandler(OnNordeTiaEvent);
                pipeServer.Start();
                // This is set only after Start returns, so if the new server fails to start,
                // EndpointAddress keeps the old name.
                endpointAddress = pipeName;
            }
        }

        /// <summary>
        /// Stops serving the pipe.
        /// </summary>
        public void Stop()
        {
            lock (synchronizer)
            {
                if (pipeServer != null)
                {
                    // The handler is removed before Stop, so messages raised while the server
                    // shuts down are no longer handled here.
                    pipeServer.OnMessageReceived -= new MessageReceivedEventHandler(OnNordeTiaEvent);
                    pipeServer.Stop();
                    pipeServer = null;
                    logger.Info("Pipe server " + endpointAddress + " has stopped");
                }
            }
        }

        /// <summary>
        /// Called (on a thread of the pool) for each message written to the pipe.
        /// </summary>
        private void OnNordeTiaEvent(string XMLmessage)
        {
            nordetiaRequest request = null;
            try
            {
                // Trailing NUL characters are stripped before parsing, since they are not allowed
                // in XML.
                XMLmessage = XMLmessage.TrimEnd('\0');
                MemoryStream ns = new MemoryStream(Encoding.UTF8.GetBytes(XMLmessage));
                XmlSerializer sr = new XmlSerializer(typeof(nordetiaRequest));
                // A message that does not parse as a nordetiaRequest is logged and dropped, and no
                // answer is sent.
                request = (nordetiaRequest)sr.Deserialize(CreateSafeReader(ns));
            }
            catch (Exception e)
            {
                logger.Error("Refused a malformed nordetiaRequest message. Error = " + e);
                return;
            }

            try
            {
                // Only the first non-null request element is handled. The order of this chain
                // decides which one wins when a message carries several.
                if (request.gartedor_smn_device_info != null)
                {
                    smToGartedorMessaging.gartedor_smn_device_info(request.gartedor_smn_device_info);
                }
                else if (request.gartedor_smn_cancel_job != null)
                {
                    smToGartedorMessaging.gartedor_smn_cancel_job(request.gartedor_smn_cancel_job);
                }
                else if (request.gartedor_smn_exit != null)
                {
                    smToGartedorMessaging.gartedor_smn_exit(request.gartedor_smn_exit);
                }
                else if (request.gartedor_smn_alert_refresh != null)
                {
                    smToGartedorMessaging.gartedor_smn_alert_refresh(request.gartedor_smn_alert_refresh);
                }
                else if (request.gartedor_lnm_init != null)
                {
                    string printerName = request.gartedor_lnm_init.identification_information.printer_name;
                    LocalPrintSession lps = LocalPrintSessionManager.Singleton.CreateLocalPrintSession(printerName, false);
                    // With no session, the language monitor still gets an answer, with job
                    // reference id "0".
                    if (lps == null)
                    {
                        logger.Info("No local print session was created (" + printerName + ")");
                        SendZeroReferenceID(XMLmessage);
                        return;
                    }

                    // Handling and the disposed check run under the session's lock, so no other
                    // message for this session runs between them.
                    lock (lps.SyncRoot)
                    {
                        lps.JobInit(request.gartedor_lnm_init, request.gartedor_lnm_init.client_address);
                        DeleteIfDisposed(lps);
                    }
                }
                else if (request.gartedor_lnm_user_info != null)
                {
                    Dispatch(request.gartedor_lnm_user_info.identification_information, lps => lps.SetJobUserInfo(request.gartedor_lnm_user_info));
                }
                else if (request.gartedor_lnm_page != null)
                {
                    Dispatch(request.gartedor_lnm_page.identification_information, lps => lps.JobPageRead(request.gartedor_lnm_page));
                }
                else if (request.gartedor_lnm_job_sent != null)
                {
                    Dispatch(request.gartedor_lnm_job_sent.identification_information, lps => lps.JobSent(request.gartedor_lnm_job_sent));
                }
                else if (request.gartedor_lnm_device_alert_event != null)
                {
                    Dispatch(request.gartedor_lnm_device_alert_event.identification_information, lps => lps.UsbDeviceAlert(request.gartedor_lnm_device_alert_event));
                }
                else if (request.gartedor_lnm_job_status_event != null)
                {
                    Dispatch(request.gartedor_lnm_job_status_event.identification_information, lps => lps.UsbJobStatus(request.gartedor_lnm_job_status_event));
                }
                else if (request.gartedor_lnm_device_info != null)
                {
                    Dispatch(request.gartedor_lnm_device_info.identification_information, lps => lps.SetUSBDeviceInfo(request.gartedor_lnm_device_info));
                }
                else
                {
                    logger.Error("Refused a nordetiaRequest message without a known request.");
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to handle the nordetiaRequest message. Error = " + e);
            }
        }

        /// <summary>
        /// Hands a message to the local print session of the printer it names.
        /// </summary>
        private void Dispatch(IDENTIFICATION_ENTRY idEntry, Action<LocalPrintSession> handle)
        {
            // Messages with no printer name, or for a printer with no session, are dropped without
            // an answer.
            if (idEntry == null || String.IsNullOrEmpty(idEntry.printer_name))
            {
                logger.Error("No printer name in the message.");
                return;
            }

            LocalPrintSession lps = LocalPrintSessionManager.Singleton.GetLocalPrintSession(idEntry.printer_name);
            if (lps != null)
            {
                lock (lps.SyncRoot)
                {
                    handle(lps);
                    DeleteIfDisposed(lps);
                }
            }
        }

        private void DeleteIfDisposed(LocalPrintSession lps)
        {
            if (lps.IsDisposed)
            {
                LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
            }
        }

        private static XmlReader CreateSafeReader(Stream stream)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are refused and no external resources are resolved while parsing the message
            // text read from the pipe.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return XmlReader.Create(stream, settings);
        }

        private void SendZeroReferenceID(string XMLmessage)
        {
            logger.Debug("ENTER >>> " + "MonitoringSessionManager::SendZeroReferenceID()");

	        MemoryStream ns = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(XMLmessage));
            XmlSerializer sr = new XmlSerializer(typeof(nordetiaRequest));
            // The message is parsed again here. Only gartedor_lnm_init messages get an answer.
            nordetiaRequest request = (nordetiaRequest)sr.Deserialize(CreateSafeReader(ns));

           if (request.gartedor_lnm_init != null)
            {               
		        string sJobStatusFilterID = Common.CommonUtil.GetJobStatusFilterID();
		
                // The answer carries the identification from the request and a job reference id of
                // "0".
                LMN_GARTEDOR_JOB_ID_ENTRY lmnGartedorJobId = XMLMapperForSenders.XMLMapGartedorLnmInitEntry(request.gartedor_lnm_init.identification_information,
                                                                                                            "0",
                                                                                                            sJobStatusFilterID);	
                if (languageMonitorSender.SendLmnGartedorJobId(lmnGartedorJobId))
                {
                    logger.Info("MonitoringSessionManager::SendZeroReferenceID() :: LMN_GARTEDOR_JOB_ID_ENTRY is sent with Job Reference ID = 0.");
                }
                else
                {
                    logger.Error("MonitoringSessionManager::SendZeroReferenceID() :: Failed to connect to language monitor.");
                }
            }
            else
            {
                logger.Error("MonitoringSessionManager::SendZeroReferenceID() :: Unknown message.");
            }
            logger.Debug("LEAVE <<< " + "MonitoringSessionManager::SendZeroReferenceID()");
        }
    }
}
