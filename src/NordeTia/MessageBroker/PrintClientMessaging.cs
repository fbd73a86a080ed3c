namespace NordeTia.MessageBroker
{
	using NordeTia.PrintSession;
	using NordeTia.MessageBroker.DataLayer;
	using NordeTia.MessageBroker.WCFContract;
	using NordeTia.MessageBroker.WCFContractData;
	using NordeTia.MessageBroker.XSDContractData;
	using log4net;
	using System;
	using System.ServiceModel;

	/// <summary>
	/// Receives the messages a print server sends for the jobs this machine prints to its shared printers,
	/// and hands them to the client print sessions. Messages are handled in the order they arrive.
	/// </summary>
	public class PrintClientMessaging : IPrintClientMessaging
	{
		private readonly ILog pcMsgingLogger;

		public PrintClientMessaging()
		{
			pcMsgingLogger = LogManager.GetLogger(typeof(PrintClientMessaging));
		}

		#region IPrintClientMessaging implementation

		public void gartedor_lnm_init(GARTEDOR_LNM_INIT_ENTRY o, PrintClientInitData clientData)
		{
			pcMsgingLogger.Debug(">> client gartedor_lnm_init");

			// Only init creates a session. Every other message looks one up, and it is dropped
			// with just the debug trace when no session exists for that printer name.
			ClientPrintSession cps = ClientPrintSessionManager.Singleton.CreateClientPrintSession(o.identification_information.printer_name, clientData);
			if (cps != null)
			{
				// The check for disposal runs inside the same lock, right after the handler that
				// may have disposed the session.
				lock (cps.SyncRoot)
				{
					cps.JobInit(o, clientData);
					DeleteIfDisposed(cps);
				}
			}

			pcMsgingLogger.Debug("<< client gartedor_lnm_init");
		}

		public void gartedor_lnm_user_info(GARTEDOR_LNM_USER_INFO_ENTRY o)
		{
			Dispatch(o.identification_information.printer_name, "gartedor_lnm_user_info", new PrintClientDispatcherData<GARTEDOR_LNM_USER_INFO_ENTRY>(o), (cps, d) => cps.SetJobUserInfo(d.o));
		}

		public void gartedor_lnm_page(GARTEDOR_LNM_PAGE_ENTRY o)
		{
			Dispatch(o.identification_information.printer_name, "gartedor_lnm_page", new PrintClientDispatcherData<GARTEDOR_LNM_PAGE_ENTRY>(o), (cps, d) => cps.JobPageRead(d.o));
		}

		public void gartedor_lnm_job_sent(GARTEDOR_LNM_JOB_SENT_ENTRY o)
		{
			Dispatch(o.identification_information.printer_name, "gartedor_lnm_job_sent", new PrintClientDispatcherData<GARTEDOR_LNM_JOB_SENT_ENTRY>(o), (cps, d) => cps.JobSent(d.o));
		}

		public void gartedor_lnm_device_info(GARTEDOR_LNM_DEVICE_INFO_ENTRY o)
		{
			Dispatch(o.identification_information.printer_name, "gartedor_lnm_device_info", new PrintClientDispatcherData<GARTEDOR_LNM_DEVICE_INFO_ENTRY>(o), (cps, d) => cps.SetUSBDeviceInfo(d.o));
		}

		public void gartedor_net_device_info(PrintClientNetDeviceInfoData clientNetDeviceInfoData)
		{
			// Here the printer name comes from IDEntry, not from identification_information as in
			// the other messages.
			Dispatch(clientNetDeviceInfoData.IDEntry.printer_name, "gartedor_net_device_info", new PrintClientDispatcherData<PrintClientNetDeviceInfoData>(clientNetDeviceInfoData),
				(cps, d) => cps.SetNetDeviceInfo(d.o.IDEntry, d.o.IDInfo, d.o.ConstInfo, d.o.AlertInfo));
		}

		public void gartedor_lnm_device_alert_event(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o)
		{
			Dispatch(o.identification_information.printer_name, "gartedor_lnm_device_alert_event", new PrintClientDispatcherData<GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY>(o), (cps, d) => cps.UsbDeviceAlert(d.o));
		}

		public void gartedor_lnm_job_status_event(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o)
		{
			Dispatch(o.identification_information.printer_name, "gartedor_lnm_job_status_event", new PrintClientDispatcherData<GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY>(o), (cps, d) => cps.UsbJobStatus(d.o));
		}

		public void OnJobStatusInfoEvent(PrintClientJobStatusInfoData o)
		{
			Dispatch(o.PrinterName, "OnJobStatusInfoEvent", new PrintClientDispatcherData<PrintClientJobStatusInfoData>(o), (cps, d) => cps.NetJobStatus(d.o.O));
		}

		public void OnDeviceAlertEvent(PrintClientDeviceAlertData o)
		{
			Dispatch(o.PrinterName, "OnDeviceAlertEvent", new PrintClientDispatcherData<PrintClientDeviceAlertData>(o), (cps, d) => cps.NetDeviceAlert(d.o.O));
		}

		public void ClientConnectionStatus(String printerName, String connectionStatus)
		{
			Dispatch(printerName, "ClientConnectionStatus", new PrintClientDispatcherData<String>(connectionStatus), (cps, d) => cps.ConnectionStatus(d.o));
		}

		public void ClientServiceStatus(String printerName, String serviceStatus)
		{
			Dispatch(printerName, "ClientServiceStatus", new PrintClientDispatcherData<String>(serviceStatus), (cps, d) => cps.ServiceStatus(d.o));
		}

		#endregion

		/// <summary>
		/// This is the shared path for every message except init. It finds the session by printer
		/// name and runs the handler under the session's SyncRoot, so handlers for one session
		/// never overlap. It then removes the session if the handler disposed it. An unknown
		/// printer name is ignored.
		/// </summary>
		private void Dispatch<T>(string printerName, string messageName, PrintClientDispatcherData<T> d, Action<ClientPrintSession, PrintClientDispatcherData<T>> handler) where T : class
		{
			pcMsgingLogger.Debug(">> client " + messageName);

			ClientPrintSession cps = ClientPrintSessionManager.Singleton.GetClientPrintSession(printerName);
			if (cps != null)
			{
				lock (cps.SyncRoot)
				{
					handler(cps, d);
					DeleteIfDisposed(cps);
				}
			}

			pcMsgingLogger.Debug("<< client " + messageName);
		}

		/// <summary>
		/// Sessions are looked up by printer name but removed by PrinterDriverName.
		/// DeleteClientPrintSession therefore needs the driver name, not the name the message
		/// carried.
		/// </summary>
		private void DeleteIfDisposed(ClientPrintSession cps)
		{
			if (cps.IsDisposed)
			{
				ClientPrintSessionManager.Singleton.DeleteClientPrintSession(cps.PrinterDriverName);
			}
		}
	}
}
