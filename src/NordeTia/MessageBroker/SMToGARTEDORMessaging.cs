/*
 * Applies device-info, cancel-job, exit and alert-refresh messages to print sessions synchronously
 * on the calling thread. For the first three, a printer_type of exactly "SHARE" sends the message
 * to the ClientPrintSession found by printer name, and any other type sends it to the
 * LocalPrintSession of that name. Alert refresh always goes to the local session. Each handler
 * works on the session under its SyncRoot lock and deletes it from its manager if the call leaves
 * it disposed. Unlike PrintServerMessaging, these handlers pass true as the second argument and no
 * client address.
 */
namespace NordeTia.MessageBroker
{
	using NordeTia.PrintSession;
	using NordeTia.MessageBroker.XSDContract;
	using NordeTia.MessageBroker.XSDContractData;
	using log4net;
	using System.ServiceModel;

	public class SMToGARTEDORMessaging : ISMToGARTEDORMessaging
    {
        /// <summary>
        /// Logger for this class; used only for Debug entry and exit markers.
        /// </summary>
        private readonly ILog smkdsMsgingLogger;

		public SMToGARTEDORMessaging()
		{
            smkdsMsgingLogger = LogManager.GetLogger(typeof(SMToGARTEDORMessaging));
		}

		#region ISMToGARTEDORMessaging implementation

		/// <summary>
		/// Runs on the caller's thread, so the caller waits until the session has handled the
		/// message.
		/// </summary>
		public void gartedor_smn_device_info(GARTEDOR_SMN_DEVICE_INFO_ENTRY o)
		{
            smkdsMsgingLogger.Debug(">> gartedor_smn_device_info");

			// The comparison is ordinal and case-sensitive, so a printer_type such as "share", or
			// a null one, takes the local-session branch.
			if (o.identification_information.printer_type == "SHARE")
			{
				ClientPrintSession cps = ClientPrintSessionManager.Singleton.GetClientPrintSession(o.identification_information.printer_name);
				if (cps != null)
				{
					lock(cps.SyncRoot)
					{
						// Client sessions get null as the address, where local sessions below get
						// string.Empty.
						cps.GetDeviceInfo(o, true, null);
						if (cps.IsDisposed)
						{
							ClientPrintSessionManager.Singleton.DeleteClientPrintSession(cps.PrinterDriverName);
						}
					}
				}
			}
			else
			{
				LocalPrintSession lps = LocalPrintSessionManager.Singleton.GetLocalPrintSession(o.identification_information.printer_name);
				if (lps != null)
				{
					lock(lps.SyncRoot)
					{
						lps.GetDeviceInfo(o, true, string.Empty);
						// A USB session has its device info cleared; any other session is cast to
						// LocalNetPrintSession and takes the message's identification block, as in
						// PrintServerMessaging.
						if (lps.GetType() == typeof(LocalUsbPrintSession))
						{
							((LocalUsbPrintSession)lps).SetUSBDeviceInfo(null);
						}
						else
						{
							((LocalNetPrintSession)lps).SetNetDeviceInfo(o.identification_information);
						}

						// The dispose check and the delete both happen inside the lock, so no
						// other handler locking this session can run between them.
						if (lps.IsDisposed)
						{
							LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
						}
					}
				}
			}
            smkdsMsgingLogger.Debug("<< gartedor_smn_device_info");
		}

		public void gartedor_smn_cancel_job(GARTEDOR_SMN_CANCEL_JOB_ENTRY o)
		{
            smkdsMsgingLogger.Debug(">> gartedor_smn_cancel_job");

			// Same SHARE routing as device info, with CancelJob as the only session call and no
			// device-info update.
			if (o.identification_information.printer_type == "SHARE")
			{
				ClientPrintSession cps = ClientPrintSessionManager.Singleton.GetClientPrintSession(o.identification_information.printer_name);
				if (cps != null)
				{
					lock(cps.SyncRoot)
					{
						cps.CancelJob(o, true, null);
						if (cps.IsDisposed)
						{
							ClientPrintSessionManager.Singleton.DeleteClientPrintSession(cps.PrinterDriverName);
						}
					}
				}
			}
			else
			{
				LocalPrintSession lps = LocalPrintSessionManager.Singleton.GetLocalPrintSession(o.identification_information.printer_name);
				if (lps != null)
				{
					lock(lps.SyncRoot)
					{
						lps.CancelJob(o, true, string.Empty);
						if (lps.IsDisposed)
						{
							LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
						}
					}
				}
			}
            smkdsMsgingLogger.Debug("<< gartedor_smn_cancel_job");
		}

		public void gartedor_smn_exit(GARTEDOR_SMN_EXIT_ENTRY o)
		{
            smkdsMsgingLogger.Debug(">> gartedor_smn_exit");

			// Same routing again, with Exit as the session call.
			if (o.identification_information.printer_type == "SHARE")
			{
				ClientPrintSession cps = ClientPrintSessionManager.Singleton.GetClientPrintSession(o.identification_information.printer_name);
				if (cps != null)
				{
					lock(cps.SyncRoot)
					{
						cps.Exit(o, true, null);
						if (cps.IsDisposed)
						{
							ClientPrintSessionManager.Singleton.DeleteClientPrintSession(cps.PrinterDriverName);
						}
					}
				}
			}
			else
			{
				LocalPrintSession lps = LocalPrintSessionManager.Singleton.GetLocalPrintSession(o.identification_information.printer_name);
				if (lps != null)
				{
					lock(lps.SyncRoot)
					{
						lps.Exit(o, true, string.Empty);
						if (lps.IsDisposed)
						{
							LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
						}
					}
				}
			}
            smkdsMsgingLogger.Debug("<< gartedor_smn_exit");
		}

		/// <summary>
		/// There is no SHARE routing and there are no flag or address arguments: the printer name
		/// is only ever looked up among local sessions.
		/// </summary>
		public void gartedor_smn_alert_refresh(GARTEDOR_SMN_ALERT_REFRESH_ENTRY o)
		{
            smkdsMsgingLogger.Debug(">> gartedor_smn_alert_refresh");

			LocalPrintSession lps = LocalPrintSessionManager.Singleton.GetLocalPrintSession(o.identification_information.printer_name);
			// If no local session has this name, the message is dropped apart from the log lines.
			if (lps != null)
			{
				lock(lps.SyncRoot)
				{
					lps.AlertRefresh(o);
					if (lps.IsDisposed)
					{
						LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
					}
				}
			}
            smkdsMsgingLogger.Debug("<< gartedor_smn_alert_refresh");
		}
		#endregion
	}
}
