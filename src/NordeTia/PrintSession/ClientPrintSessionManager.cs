/*
 * Keeps one client print session per printer driver name, behind a process-wide singleton. Every
 * operation on the map runs under one lock. Creation reuses an existing session, checks that the
 * current user has client monitoring enabled for the printer, and then picks a USB or network
 * session by port type. Failed checks and exceptions return null without storing anything.
 */
#region

using System;
using System.Collections.Generic;
using NordeTia.MessageBroker.WCFContractData;
using NordeTia.Utils;
using log4net;

#endregion

namespace NordeTia.PrintSession
{
    /// <summary>
    ///     Singleton that creates and manages client monitoring sessions
    /// </summary>
    public class ClientPrintSessionManager : SessionManager
    {
        #region Constructors

        /// <summary>
        /// Private, so the static singleton field is the only instance.
        /// </summary>
        private ClientPrintSessionManager()
        {
            cPSMLogger = LogManager.GetLogger(typeof(ClientPrintSessionManager));
            synchronizer = new object();

            clientPrintSessionList = new Dictionary<string, ClientPrintSession>();
        }

        #endregion

        #region Public Methods

        public ClientPrintSession CreateClientPrintSession(string _printerDriverName, PrintClientInitData clientData)
        {
            lock (synchronizer)
            {
                try
                {
                    // Reuse is keyed by driver name alone, so a later call with different port
                    // type or server data gets the session already stored.
                    if (clientPrintSessionList.ContainsKey(_printerDriverName))
                    {
                        cPSMLogger.Debug("Retrieved client print session (" + _printerDriverName + ")");
                        return clientPrintSessionList[_printerDriverName];
                    }

                    string _sid = UserDomainUtil.GetSID();
                    cPSMLogger.Debug("client sid = " + _sid);

                    // Without a user SID the per-user monitoring setting cannot be looked up, so
                    // no session is made.
                    if (_sid == string.Empty)
                    {
                        cPSMLogger.Error("Client: No user SID was retrieved! Returning null local monitoring session object!");
                        return null;
                    }

                    string printerName = _printerDriverName;
                    if((clientData.ServerIPAddress != null) && (clientData.ServerIPAddress != string.Empty))
                    {
                        // With server S and driver D, the name checked is \\S\D; with no server
                        // address, it is just D.
                        printerName = string.Format(@"\\{0}\{1}", clientData.ServerIPAddress, _printerDriverName);
                        cPSMLogger.Error("Client: Printer name = " + printerName);
                    }

                    // Monitoring disabled for this user and printer returns null without caching,
                    // so the next call checks the setting again.
                    if (!PrinterDriverInfoUpdater.GetUserPrinterPopupValue(_sid, printerName))
                    {
                        cPSMLogger.Warn("Client Monitoring is not enabled (" + printerName + ")");
                        return null;
                    }
                    else
                    {
                        ClientPrintSession session;
                        if (clientData.PrinterPortType == (int)NordeTia.Common.PrinterPortType.USB)
                        {
                            session = new ClientUsbPrintSession(_printerDriverName, clientData.ServerIPAddress);
                            cPSMLogger.Debug("Created a client usb print session (" + _printerDriverName + ")");
                        }
                        else if ((clientData.PrinterPortType == (int)NordeTia.Common.PrinterPortType.TCP_IP)
                            || (clientData.PrinterPortType == (int)NordeTia.Common.PrinterPortType.WSD)
                            || (clientData.PrinterPortType == (int)NordeTia.Common.PrinterPortType.IPP_IPPS))
                        {
                            // TCP/IP, WSD and IPP/IPPS ports all share the network session type.
                            session = new ClientNetPrintSession(_printerDriverName, clientData.ServerIPAddress);
                            cPSMLogger.Debug("Created a client network print session (" + _printerDriverName + ")");
                        }
                        else
                        {
                            cPSMLogger.Error("Cannot create monitoring session for unknown printer port type");
                            return null;
                        }

                        // Only sessions that pass every check reach the map, so stored entries are
                        // never null.
                        clientPrintSessionList.Add(_printerDriverName, session);
                        return session;
                    }
                }
                catch (Exception e)
                {
                    cPSMLogger.Error(e);
                    return null;
                }
            }
        }

        public ClientPrintSession GetClientPrintSession(string _printerDriverName)
        {
            lock (synchronizer)
            {
                if (clientPrintSessionList.ContainsKey(_printerDriverName))
                {
                    cPSMLogger.Info("Retrieved client print session (" + _printerDriverName + ")");
                    return clientPrintSessionList[_printerDriverName];
                }

                cPSMLogger.Error("No client monitoring session (" + _printerDriverName + ")");
                return null;
            }
        }

        /// <summary>
        /// Only removes the map entry; the session itself is not shut down here. An unknown name
        /// does nothing.
        /// </summary>
        public void DeleteClientPrintSession(string _printerDriverName)
        {
            lock (synchronizer)
            {
                if (clientPrintSessionList.ContainsKey(_printerDriverName))
                {
                    if (clientPrintSessionList.Remove(_printerDriverName))
                    {
                        cPSMLogger.Info("Client print session (" + _printerDriverName + ") has been deleted");
                    }
                    else
                    {
                        cPSMLogger.Debug("Unable to delete client print session (" + _printerDriverName + ")");
                    }
                }
            }
        }

        /// <summary>
        /// Shuts down every stored session while holding the lock, then empties the map, so new
        /// sessions created afterwards start fresh.
        /// </summary>
        public void ShutdownAllClientPrintSessions()
        {
            lock (synchronizer)
            {
                cPSMLogger.Info("ShutdownAllClientPrintSessions");
                foreach (ClientPrintSession clientPrintSession in clientPrintSessionList.Values)
                {
                    clientPrintSession.Shutdown();
                }

                clientPrintSessionList.Clear();
            }
        }

        #endregion

        #region Properties

        public static ClientPrintSessionManager Singleton
        {
            get { return singleton; }
        }

        #endregion

        #region Data

        /// <summary>
        /// Built eagerly by the static field initializer, before Singleton is first read.
        /// </summary>
        private static ClientPrintSessionManager singleton = new ClientPrintSessionManager();

        private readonly ILog cPSMLogger;
        /// <summary>
        /// Guards clientPrintSessionList for create, get, delete and shutdown-all.
        /// </summary>
        private object synchronizer;

        private Dictionary<string, ClientPrintSession> clientPrintSessionList;

        #endregion
    }
}
