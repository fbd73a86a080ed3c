/*
 * Routes four kinds of event to per-printer monitoring sessions kept in a dictionary keyed by
 * printer name: XML messages from the pipe listener, job status events, device discovery events
 * and device alert events. Init registers the handlers, and each handler starts a new thread that
 * does the work. Pipe messages are matched by the printer name parsed from the XML and may create
 * a session, while the other three are matched by serial ID through the printer driver info
 * manager and only reach sessions that already exist. After each delivery, a session that reports
 * it should be destroyed is removed, and on an exception the sessions being handled are destroyed
 * and removed. The dictionary object serves as the lock for every access to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using log4net;
using System.Threading;
using System.Diagnostics;

namespace NordeTia
{
    class MonitoringSessionManager
    {
        // Single object
        private static MonitoringSessionManager singleton = null;

        /// <summary>
        /// Zero means use the active console session; a positive value is used as the session ID
        /// itself (see GetCorrectSessionId).
        /// </summary>
        private static Int32 remoteConnectSessionId = 0;
        public static Int32 RemoteConnectSessionID
        {
            get { return remoteConnectSessionId; }
            set { remoteConnectSessionId = value; }
        }

        /// <summary>
        /// Maps printer name to its session; a name holds at most one session, since
        /// CreateMonitoringSession returns an existing entry instead of adding another.
        /// </summary>
        private Dictionary<string, AbstractMonitoringSession> sessionMonitoringList = new Dictionary<string, AbstractMonitoringSession>();
        private readonly ILog logger = LogManager.GetLogger(typeof(MonitoringSessionManager));
        private LanguageMonitorSender languageMonitorSender = null;

        private MonitoringSessionManager()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static MonitoringSessionManager GetInstance()
        {
            if(singleton == null)
            {
                singleton = new MonitoringSessionManager();
            }
            return singleton;
        }

        /// <summary>
        /// Until this runs, none of the four handlers below is registered, so no event reaches any
        /// session.
        /// </summary>
        public void Init()
        {
            logger.Info("ENTER >>> MonitoringSessionManager::Init()");
            Eventing.JobStatusListener.GetInstance().Subscribe(new Eventing.JobStatusEventHandler(OnJobStatusInfo));
	        DeviceDiscoveryListener.GetInstance().Subscribe(new DeviceDiscoveryHandler(OnDeviceDiscovery));
            Eventing.DeviceAlertListener.GetInstance().Subscribe(new Eventing.DeviceAlertEventHandler(OnDeviceAlert));
	        NordeTiaListener.getInstance().Subscribe(new NordeTiaPipeMessageNotifier(OnNordeTiaEvent));
            logger.Info("LEAVE <<< MonitoringSessionManager::Init()");
        }

        /// <summary>
        /// Returns at once; each message is handled on its own new thread, so several messages for
        /// one printer can be processed at the same time.
        /// </summary>
        public void OnNordeTiaEvent(string XMLmessage)
        {
            Thread _thread = new Thread(OnNordeTiaEventThread);
            _thread.Start(XMLmessage);
        }

        /// <summary>
        /// Returns the user SID of the given process's token in its string form, or an empty string
        /// if the token cannot be opened or read. GetTokenInformation is called twice: first with a
        /// null buffer so that only dwReqLen is filled with the needed size, then with a buffer of
        /// that size.
        /// </summary>
        private string GetUserSID(IntPtr process)
        {
	        logger.Debug("ENTER >>> " + "MonitoringSessionManager::GetUserSID() :: Process = " + process.ToInt32());
            UInt32 dwReqLen = 0;
            IntPtr hToken = IntPtr.Zero;
	
	        if( !(Common.InteropMethods.OpenProcessToken( process , (int)Common.TOKEN_ACCESS.TOKEN_QUERY, ref hToken )))
	        {
		        logger.Debug( "MonitoringSessionManager::GetUserSID() :: Fail to open process token.");
                return "";
	        }
	        
            // The result of this sizing call is overwritten on the next line; only dwReqLen
            // matters here.
            Boolean bRet = Common.InteropMethods.GetTokenInformation(hToken, Common.TOKEN_INFORMATION_CLASS.TokenUser, IntPtr.Zero, dwReqLen, ref dwReqLen);
            IntPtr pUserToken = Marshal.AllocHGlobal((Int32)dwReqLen);
            bRet = Common.InteropMethods.GetTokenInformation(hToken, Common.TOKEN_INFORMATION_CLASS.TokenUser, pUserToken, dwReqLen, ref dwReqLen);
            // On failure both the buffer and the token handle are released before returning,
            // matching the cleanup on the success path.
            if (!bRet)
            {
                logger.Debug("MonitoringSessionManager::GetUserSID() :: Fail to open process token. ErrorCode = " + Common.InteropMethods.GetLastError());
                Marshal.FreeHGlobal(pUserToken);
                Common.InteropMethods.CloseHandle(hToken);
		        return "";
            }

            String sid = "";
            Common.TOKEN_USER stUser = (Common.TOKEN_USER)Marshal.PtrToStructure(pUserToken, typeof(Common.TOKEN_USER));
            IntPtr pSIDTemp = IntPtr.Zero;
            // The string SID is allocated by the system, so it is released with LocalFree, while
            // the token buffer from AllocHGlobal is released with FreeHGlobal.
            Common.InteropMethods.ConvertSidToStringSid(stUser.User.Sid, out pSIDTemp);
            sid = Marshal.PtrToStringAuto(pSIDTemp);
            Common.InteropMethods.LocalFree(pSIDTemp);
            Marshal.FreeHGlobal(pUserToken);
            Common.InteropMethods.CloseHandle(hToken);
            logger.Debug("LEAVE <<< " + "MonitoringSessionManager::GetUserSID()");
            return sid;
        }

        /// <summary>
        /// Example: 0 gives the active console session ID; 3 gives 3, read back from the static
        /// property rather than the parameter; a negative value matches neither branch and gives 0.
        /// </summary>
        private UInt32 GetCorrectSessionId(Int32 iRemoteConnectSessionID)
        {
	        UInt32 dwSessionId = 0;

            logger.Info("MonitoringSessionManager::GetCorrectSessionId() = "+ Common.InteropMethods.WTSGetActiveConsoleSessionId() 
			         + " , iRemoteConnectSessionID = " + iRemoteConnectSessionID);
	        if (iRemoteConnectSessionID == 0)
	        {
        		dwSessionId = Common.InteropMethods.WTSGetActiveConsoleSessionId();
	        }
	        else if (iRemoteConnectSessionID > 0)
	        {
        		dwSessionId = (UInt32) MonitoringSessionManager.RemoteConnectSessionID;
	        }
	        return dwSessionId;
        }

        /// <summary>
        /// Finds an explorer process in the chosen session and opens a handle to it; the caller
        /// owns the handle and must close it, as GetCurrentSID does.
        /// </summary>
        public IntPtr GetCorrectProcess()
        {        
              UInt32 dwSessionId = GetCorrectSessionId(MonitoringSessionManager.RemoteConnectSessionID);
	
	        // On XP the session ID is forced to 0, whatever GetCorrectSessionId returned.
	        if (Common.CommonUtil.IsXP() == true)
	        {
		        logger.Info("OS is WindowsXP");
		        dwSessionId = 0;
	        }
            
            IntPtr hProcess = IntPtr.Zero;
	        logger.Debug("GetCorrectProcess() -- " + " dwSessionId = " + dwSessionId);
            UInt32 nProccessID = 0;
            
            Process[] processes = Process.GetProcessesByName("explorer");
	        logger.Debug("GetCorrectProcess() -- " + " processes.Length = " + processes.Length);
            foreach ( Process p in processes )
            {
                logger.Debug("p.SessionId = " + p.SessionId);
		        // No break, so when several explorer processes share the session the last one
		        // enumerated is kept; when none matches, the ID stays 0 and that is what
		        // OpenProcess receives.
		        if ( p.SessionId == dwSessionId)
		        {
			        nProccessID = (UInt32)p.Id;
		        }
            }
            hProcess = Common.InteropMethods.OpenProcess(0x02000000u, false, nProccessID);
	        logger.Debug("GetCorrectProcess() -- " + " hProcess = " + hProcess.ToInt32());
	        return hProcess;
        }

        /// <summary>
        /// Returns the SID of the user owning the shell process in the chosen session, or an empty
        /// string when no process handle could be opened.
        /// </summary>
        public String GetCurrentSID()
        {
	        logger.Debug("ENTER >>> " + "MonitoringSessionManager::GetCurrentSID()");
            String strUserSID = "";

	        IntPtr hProcess = GetCorrectProcess();
	        IntPtr nullPtr = IntPtr.Zero;
	        if (!nullPtr.Equals(hProcess))
	        {
                try
                {
			        strUserSID = GetUserSID(hProcess);
                }
                finally
                {
			        // The finally block closes the process handle even when GetUserSID throws.
			        Common.InteropMethods.CloseHandle(hProcess);
                }
	        }
	        logger.Debug("LEAVE <<< " + "MonitoringSessionManager::GetCurrentSID()" + " :: sid = " + strUserSID);
	        return strUserSID;
        }

        /// <summary>
        /// Handles one pipe message on its own thread. An existing session for the named printer
        /// simply gets the message. Otherwise a session is created only if the printer is known to
        /// the driver info manager, the user's popup setting for it is on and the NetManager check
        /// returns false; when the settings rule it out, SendZeroReferenceID answers the message
        /// instead. A printer unknown to the manager is only logged.
        /// </summary>
        private void OnNordeTiaEventThread(object obj)
        {
            logger.Info("ENTER >>> MonitoringSessionManager::OnNordeTiaEventThread()");
            AbstractMonitoringSession session = null;
            try
            {
                string XMLmessage = (string)obj;

                string printerName = GetPrinterNameFromXML(XMLmessage);

                // Null means the XML could not be parsed or had no known request element; an empty
                // name is dropped the same way.
                if (printerName != null && !printerName.Equals(""))
                {
                    logger.Debug("MonitoringSessionManager::OnNordeTiaEventThread() :: PrinterName : " + printerName);

                    session = GetMonitoringSession(printerName);
                    if (session == null)
                    {
                        PrinterDriverInfo info = PrinterDriverInfoManager.GetInstance().GetPrinterDriverInfoByPrinterName(printerName);
                        if (info != null)
                        {
                            // The popup setting is stored per user, so the SID of the shell user
                            // in the chosen session is needed first.
                            string strUserSID = GetCurrentSID();
                            bool isPopupEnabled = PrinterDriverInfoUpdater.GetUserPrinterPopupValue(strUserSID, info.PrinterRegistryKeyName);
                            bool bIsntManager = Common.CommonUtil.IsNetManagerEnabled(info.PrinterRegistryKeyName);

                            if ( isPopupEnabled && (bIsntManager == false ) )
                            {
                                session = CreateMonitoringSession(info);
                                if (session != null)
                                {
                                    logger.Debug("MonitoringSessionManager::OnNordeTiaEventThread() :: CreateMonitoringSession(" + printerName + ") success.");
                                    session.SendNordeTiaMessage(XMLmessage);
                                    // A session may ask to be removed right after its first
                                    // message; it is then dropped before any port check.
                                    if (session.IsMonitoringSessionTobeDestroyed)
                                    {
                                        logger.Debug("MonitoringSessionManager::OnNordeTiaEventThread() :: DestroyMonitoringSession(" + printerName + ")");
                                        DestroyMonitoringSession(session.PrinterName);
                                    }
                                    else
                                    {
                                        // CheckPortInfo runs only for a newly created session that
                                        // stays alive, not for messages to an existing session.
                                        PrinterDriverInfoManager.GetInstance().CheckPortInfo(info.PrinterName);
                                    }
                                }
                            }
                            else
                            {
						        logger.Debug("MonitoringSessionManager::OnNordeTiaEventThread() :: Not MonitoringSession was created (" + printerName + ")");
						        logger.Debug("MonitoringSessionManager::OnNordeTiaEventThread() :: IsMonitoringEnabled :  " + isPopupEnabled );
						        // Without a session the message would get no reply, so a zero
						        // reference ID is sent back in its place.
						        SendZeroReferenceID(XMLmessage);
                            }
                        }
                        else
                        {
                            logger.Debug("MonitoringSessionManager::OnNordeTiaEventThread() :: CreateMonitoringSession(" + printerName + ") failed : Printer not supported!!");
                        }
                    }
                    else
                    {
                        session.SendNordeTiaMessage(XMLmessage);
                        if (session.IsMonitoringSessionTobeDestroyed)
                        {
                            logger.Debug("OnNordeTiaEventThread()->destroyMonitoringSession(" + session.PrinterName + ")");
                            DestroyMonitoringSession(session.PrinterName);
                        }
                    }
                }
                else
                {
                    logger.Debug("MonitoringSessionManager::OnNordeTiaEvent() :: No printer name in XML message.");
                }
                DebugCheckMonitoringSessionList();
            }
            catch (Exception e)
            {
                // The session found or created here, if any, is destroyed and removed; if the
                // failure came before that, the dictionary is left unchanged.
                if (session != null)
                {
                    session.Destroy();
                    DestroyMonitoringSession(session.PrinterName);
                }
                logger.Error("MonitoringSessionManager::::OnNordeTiaEventThread() :: Error = " + e);
            }
            logger.Info("LEAVE <<< MonitoringSessionManager::OnNordeTiaEventThread()");
        }

        public void OnJobStatusInfo(KDJobManagement.job_status_informationEvent1 request)
        {
            Thread _thread = new Thread(OnJobStatusInfoThread);
            _thread.Start(request);
        }

        /// <summary>
        /// Delivers one job status event to every existing session whose printer has the event's
        /// serial number; no session is created here, so an unmatched serial changes nothing.
        /// </summary>
        private void OnJobStatusInfoThread(object obj)
        {
            logger.Info("ENTER >>> MonitoringSessionManager::OnJobStatusInfoThread()");
            List<AbstractMonitoringSession> sessionList = null;
            try
            {
		        KDJobManagement.job_status_informationEvent1 event1 = (KDJobManagement.job_status_informationEvent1)obj;
                // One serial number can map to several printer names, for example one device
                // installed under two drivers, and each matching session gets the event in turn.
                string serialID = event1.job_status_informationEvent.information.identification_information.serial_number;
                sessionList = GetMonitoringSessionBySerialID(serialID);
                for (int i = 0; i < sessionList.Count; i++)
                {
                    sessionList[i].SendJobStatusMessage(event1);
                    if (sessionList[i].IsMonitoringSessionTobeDestroyed)
                    {
                        logger.Debug("MonitoringSessionManager::OnJobStatusInfoThread() :: DestroyMonitoringSession(" + sessionList[i].PrinterName + ")");
                        DestroyMonitoringSession(sessionList[i].PrinterName);
                    }
                }
                DebugCheckMonitoringSessionList();
            }
            catch (Exception e)
            {
                // If any session throws, every session in the list is destroyed and removed,
                // including those that had already handled the event.
                if (sessionList != null)
                {
                    for (int i = 0; i < sessionList.Count; i++)
                    {
                        sessionList[i].Destroy();
                        DestroyMonitoringSession(sessionList[i].PrinterName);
                    }
                }
                logger.Error("MonitoringSessionManager::OnJobStatusInfoThread() :: Error = " + e);
            }
            logger.Info("LEAVE <<< MonitoringSessionManager::OnJobStatusInfoThread()");
        }

        public void OnDeviceDiscovery(DeviceUniqueInfo deviceUniqueInfo)
        {
            Thread _thread = new Thread(OnDeviceDiscoveryThread);
            _thread.Start(deviceUniqueInfo);
        }

        /// <summary>
        /// Same pattern as OnJobStatusInfoThread, but the serial ID comes from the discovery info
        /// and sessions receive a discovery notice with no payload.
        /// </summary>
        private void OnDeviceDiscoveryThread(object obj)
        {
            logger.Info("ENTER >>> MonitoringSessionManager::OnDeviceDiscoveryThread()");
            List<AbstractMonitoringSession> listSession = null;
            try
            {
		        DeviceUniqueInfo deviceUniqueInfo = (DeviceUniqueInfo)obj;
                listSession = GetMonitoringSessionBySerialID(deviceUniqueInfo.SerialID);
                for (int i = 0; i < listSession.Count; i++)
                {
                    listSession[i].SendDeviceDiscoveryMessage();
                    if (listSession[i].IsMonitoringSessionTobeDestroyed)
                    {
                        logger.Debug("MonitoringSessionManager::OnDeviceDiscoveryThread() :: DestroyMonitoringSession(" + listSession[i].PrinterName + ")");
                        DestroyMonitoringSession(listSession[i].PrinterName);
                    }
                }
                DebugCheckMonitoringSessionList();
            }
            catch (Exception e)
            {
                if (listSession != null)
                {
                    for (int i = 0; i < listSession.Count; i++)
                    {
                        listSession[i].Destroy();
                        DestroyMonitoringSession(listSession[i].PrinterName);
                    }
                }
                logger.Error("MonitoringSessionManager::OnDeviceDiscoveryThread() :: Error = " + e);
            }
            logger.Info("LEAVE <<< MonitoringSessionManager::OnDeviceDiscoveryThread()");
        }

        public void OnDeviceAlert(KDDeviceStatus.device_alert_informationEvent1 request)
        {
            Thread _thread = new Thread(OnDeviceAlertThread);
            _thread.Start(request);
        }

        /// <summary>
        /// Same pattern as OnJobStatusInfoThread, with the serial number taken from the alert's
        /// information block.
        /// </summary>
        private void OnDeviceAlertThread(object obj)
        {
            logger.Info("ENTER >>> MonitoringSessionManager::OnDeviceAlertThread()");
            List<AbstractMonitoringSession> sessionList = null;
            try
            {
                KDDeviceStatus.device_alert_informationEvent1 event1 = (KDDeviceStatus.device_alert_informationEvent1)obj;
                string serialID = event1.device_alert_informationEvent.information.serial_number;
                sessionList = GetMonitoringSessionBySerialID(serialID);
                for (int i = 0; i < sessionList.Count; i++)
                {
                    sessionList[i].SendDeviceAlertMessage(event1);
                    if (sessionList[i].IsMonitoringSessionTobeDestroyed)
                    {
                        logger.Debug("MonitoringSessionManager::OnDeviceAlertThread() :: DestroyMonitoringSession(" + sessionList[i].PrinterName + ")");
                        DestroyMonitoringSession(sessionList[i].PrinterName);
                    }
                }
                DebugCheckMonitoringSessionList();
            }
            catch (Exception e)
            {
                if (sessionList != null)
                {
                    for (int i = 0; i < sessionList.Count; i++)
                    {
                        sessionList[i].Destroy();
                        DestroyMonitoringSession(sessionList[i].PrinterName);
                    }
                }
                logger.Error("MonitoringSessionManager::OnDeviceAlertThread() :: Error = " + e);
            }
            logger.Info("LEAVE <<< MonitoringSessionManager::OnDeviceAlertThread()");
        }


        /// <summary>
        /// Returns the printer name from the first non-null request element, checked in the fixed
        /// order below, or null when none is set or parsing throws. The order matters only if a
        /// message carries more than one element.
        /// </summary>
        private string GetPrinterNameFromXML(string XMLmessage) {
            logger.Info("ENTER >>> MonitoringSessionManager::GetPrinterNameFromXML()");
            try
            {
                MemoryStream ns = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(XMLmessage));
                XmlSerializer sr = new XmlSerializer(typeof(KDInterProcess.nordetiaRequest));
                // The stream is read through CreateSafeReader rather than passed to the serializer
                // directly.
                KDInterProcess.nordetiaRequest request = (KDInterProcess.nordetiaRequest)sr.Deserialize(CreateSafeReader(ns));

                if (request.gartedor_lnm_init != null)
                {
                    return request.gartedor_lnm_init.identification_information.printer_name;
                }
                else if (request.gartedor_lnm_page != null)
                {
                    return request.gartedor_lnm_page.identification_information.printer_name;
                }
                else if (request.gartedor_lnm_job_sent != null)
                {
                    return request.gartedor_lnm_job_sent.identification_information.printer_name;
                }
                else if (request.gartedor_lnm_device_alert_event != null)
                {
                    return request.gartedor_lnm_device_alert_event.identification_information.printer_name;
                }
                else if (request.gartedor_lnm_job_status_event != null)
                {
                    return request.gartedor_lnm_job_status_event.identification_information.printer_name;
                }
                else if (request.gartedor_lnm_device_info != null)
                {
                    return request.gartedor_lnm_device_info.identification_information.printer_name;
                }
                else if (request.gartedor_smn_exit != null)
                {
                    return request.gartedor_smn_exit.identification_information.printer_name;
                }
                else if (request.gartedor_smn_device_info != null)
                {
                    return request.gartedor_smn_device_info.identification_information.printer_name;
                }
                else if (request.gartedor_smn_cancel_job != null)
                {
                    return request.gartedor_smn_cancel_job.identification_information.printer_name;
                }
                else if (request.gartedor_smn_alert_refresh != null)
                {
                    return request.gartedor_smn_alert_refresh.identification_information.printer_name;
                }
                else if (request.gartedor_lnm_user_info != null)
                {
                    return request.gartedor_lnm_user_info.identification_information.printer_name;
                }
                else
                {
                    return null;
                }
            }
            catch(Exception e)
            {
                logger.Error("MonitoringSessionManager::GetPrinterNameFromXML() :: Error = " + e);
                return null;
            }
            finally
            {
                logger.Info("LEAVE <<< MonitoringSessionManager::GetPrinterNameFromXML()");
            }
        }

        /// <summary>
        /// Exact, case-sensitive key lookup under the dictionary lock; returns null when no session
        /// exists for the name.
        /// </summary>
        private AbstractMonitoringSession GetMonitoringSession(string printerName)
        {
            lock (sessionMonitoringList)
            {
                if (sessionMonitoringList.ContainsKey(printerName))
                {
                    return sessionMonitoringList[printerName];
                }
                return null;
            }
        }

        /// <summary>
        /// Asks the driver info manager for every printer with this serial ID and keeps only those
        /// that have a session. Example: three printers share the serial and two have sessions, so
        /// two sessions are returned. The returned sessions are used after the lock is released.
        /// </summary>
        private List<AbstractMonitoringSession> GetMonitoringSessionBySerialID(string serialID)
        {
            lock (sessionMonitoringList)
            {
                List<AbstractMonitoringSession> listSession = new List<AbstractMonitoringSession>();
                List<PrinterDriverInfo> listPrinter = PrinterDriverInfoManager.GetInstance().GetPrinterDriverInfoBySerialID(serialID);

                for (int i = 0; i < listPrinter.Count; i++)
                {
                    if (sessionMonitoringList.ContainsKey(listPrinter[i].PrinterName))
                    {
                        listSession.Add(sessionMonitoringList[listPrinter[i].PrinterName]);
                    }
                }
                return listSession;
            }
        }

        /// <summary>
        /// USB ports get a USBMonitoringSession, the three network port types get a
        /// NetworkMonitoringSession, and any other type gets null with nothing added. The existence
        /// check and the add run under one lock, so two threads creating the same name end up
        /// sharing one session.
        /// </summary>
        private AbstractMonitoringSession CreateMonitoringSession(PrinterDriverInfo info)
        {
            string printerName = info.PrinterName;
            logger.Info("ENTER >>> CreateMonitoringSession(" + printerName + ")");
            AbstractMonitoringSession session = null;
            if (info.Type == (Int32)Common.PrinterPortType.USB)
            {
                logger.Info("MonitoringSessionManager::CreateMonitoringSession() :: PrinterDriverInfo Type = " + Common.PrinterPortType.USB);
                lock (sessionMonitoringList)
                {
                    if (sessionMonitoringList.ContainsKey(printerName) == false)
                    {
                        session = new USBMonitoringSession(printerName);
                        sessionMonitoringList.Add(printerName, session);
                    }
                    else
                    {
                        session = sessionMonitoringList[printerName];
                    }
                }
            }
            else if (info.Type == (Int32)Common.PrinterPortType.KDNetUsb ||
                     info.Type == (Int32)Common.PrinterPortType.KDIp ||
                     info.Type == (Int32)Common.PrinterPortType.KDEct)
            {
                // The log reports TCP_IP for all three network port types alike.
                logger.Info("MonitoringSessionManager::CreateMonitoringSession() :: PrinterDriverInfo Type = " + Common.PrinterPortType.TCP_IP);
                lock (sessionMonitoringList)
                {
                    if (sessionMonitoringList.ContainsKey(printerName) == false)
                    {
                        session = new NetworkMonitoringSession(printerName);
                        sessionMonitoringList.Add(printerName, session);
                    }
                    else
                    {
                        session = sessionMonitoringList[printerName];
                    }
                }
            }
            else
            {
                logger.Info("MonitoringSessionManager::CreateMonitoringSession() :: PrinterDriverInfo Type = " + Common.PrinterPortType.Unknown);
            }
            logger.Info("LEAVE <<< MonitoringSessionManager::CreateMonitoringSession(" + printerName + ")");
            return session;
        }

        /// <summary>
        /// Only removes the entry and does not call Destroy on the session; removing a name that is
        /// not present does nothing.
        /// </summary>
        private void DestroyMonitoringSession(string printerName)
        {
            lock (sessionMonitoringList)
            {
                sessionMonitoringList.Remove(printerName);
            }
        }

        /// <summary>
        /// Logs each session's printer name in the dictionary's enumeration order; ElementAt walks
        /// from the start for every index.
        /// </summary>
        private void DebugCheckMonitoringSessionList()
        {
            lock (sessionMonitoringList)
            {
                logger.Debug("ENTER >>> MonitoringSessionManager::DebugCheckMonitoringSessionList()");
                if (sessionMonitoringList.Count == 0)
                {
                    logger.Debug("MonitoringSessionManager::DebugCheckMonitoringSessionList() :: monitoringList is empty !!!");
                }
                else
                {
                    for (int i = 0; i < sessionMonitoringList.Count; i++)
                    {
                        logger.Debug("MonitoringSessionManager::DebugCheckMonitoringSessionList() :: monitoringList[" + i + "] : " + sessionMonitoringList.ElementAt(i).Value.PrinterName);
                    }
                }
                logger.Debug("LEAVE <<< MonitoringSessionManager::DebugCheckMonitoringSessionList()");
            }
        }

    }
}
