/*
 * Receives device-info, cancel-job and exit messages and applies each one to the matching local
 * print session on a thread-pool thread. Each public entry point wraps the message and the
 * sender's address in a PrintServerDispatcherData and queues it, so the caller returns before any
 * work is done. Each dispatcher looks up the session by printer name and works on it under its
 * SyncRoot lock. If the operation leaves the session disposed, the dispatcher removes it from
 * LocalPrintSessionManager.
 */
namespace NordeTia.MessageBroker
{
	using NordeTia;
	using NordeTia.PrintSession;
	using NordeTia.MessageBroker.WCFContract;
	using NordeTia.MessageBroker.XSDContractData;
	using log4net;
	using System;
	using System.ServiceModel;
	using System.Threading;

	public class PrintServerMessaging : IPrintServerMessaging
	{
		/// <summary>
		/// Logger for this class; it writes only Debug entry and exit markers around each
		/// dispatcher.
		/// </summary>
		private readonly ILog psMsgingLogger;

		public PrintServerMessaging()
		{
			psMsgingLogger = LogManager.GetLogger(typeof(PrintServerMessaging));
		}

		#region IPrintServerMessaging implementation

		/// <summary>
		/// Returns at once. The message is handled later by gartedor_smn_device_info_dispatcher, so
		/// any exception raised there never reaches this caller, and several queued messages may
		/// run at the same time.
		/// </summary>
		public void gartedor_smn_device_info(GARTEDOR_SMN_DEVICE_INFO_ENTRY o, String clientAddress)
		{
			ThreadPool.QueueUserWorkItem(gartedor_smn_device_info_dispatcher, new PrintServerDispatcherData<GARTEDOR_SMN_DEVICE_INFO_ENTRY>(o, clientAddress));
		}

		/// <summary>
		/// Thread-pool callback. d is always the PrintServerDispatcherData queued by
		/// gartedor_smn_device_info, so the cast below matches.
		/// </summary>
		private void gartedor_smn_device_info_dispatcher(object d)
		{
			psMsgingLogger.Debug(">> server gartedor_smn_device_info");
			PrintServerDispatcherData<GARTEDOR_SMN_DEVICE_INFO_ENTRY> e = (PrintServerDispatcherData<GARTEDOR_SMN_DEVICE_INFO_ENTRY>)d;

			// A message without identification_information has no printer name to look up, so it
			// yields no session and does nothing beyond the two log lines.
			LocalPrintSession lps = e.o.identification_information != null
				? LocalPrintSessionManager.Singleton.GetLocalPrintSession(e.o.identification_information.printer_name)
				: null;
			if (lps != null)
			{
				// Locking the session's SyncRoot puts this handler in turn with every other
				// handler that locks the same session, including those in SMToGARTEDORMessaging.
				lock (lps.SyncRoot)
				{
					if (e.o.identification_information != null)
					{
						// Passes false and the sender's address, where SMToGARTEDORMessaging
						// passes true and an empty or null address for the same call.
						lps.GetDeviceInfo(e.o, false, e.clientAddress);
						// Exact type test: a LocalUsbPrintSession has its USB device info set to
						// null, and any other session is cast to LocalNetPrintSession and given
						// the message's identification block.
						if (lps.GetType() == typeof(LocalUsbPrintSession))
						{
							((LocalUsbPrintSession)lps).SetUSBDeviceInfo(null);
						}
						else
						{
							((LocalNetPrintSession)lps).SetNetDeviceInfo(e.o.identification_information);
						}

						// The call above may have disposed the session; it is then deleted from
						// the manager by its PrinterDriverName while the lock is still held.
						if (lps.IsDisposed)
						{
							LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
						}
					}
				}
			}

			psMsgingLogger.Debug("<< server gartedor_smn_device_info");
		}

		public void gartedor_smn_cancel_job(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, String clientAddress)
		{
			ThreadPool.QueueUserWorkItem(gartedor_smn_cancel_job_dispatcher, new PrintServerDispatcherData<GARTEDOR_SMN_CANCEL_JOB_ENTRY>(o, clientAddress));
		}

		/// <summary>
		/// Same flow as the device-info dispatcher, with CancelJob as the session call and no USB
		/// or network info update.
		/// </summary>
		public void gartedor_smn_cancel_job_dispatcher(object d)
		{
			psMsgingLogger.Debug(">> server gartedor_smn_cancel_job");
			PrintServerDispatcherData<GARTEDOR_SMN_CANCEL_JOB_ENTRY> e = (PrintServerDispatcherData<GARTEDOR_SMN_CANCEL_JOB_ENTRY>)d;

			LocalPrintSession lps = e.o.identification_information != null
				? LocalPrintSessionManager.Singleton.GetLocalPrintSession(e.o.identification_information.printer_name)
				: null;
			if (lps != null)
			{
				lock (lps.SyncRoot)
				{
					if (e.o.identification_information != null)
					{
						lps.CancelJob(e.o, false, e.clientAddress);
						if (lps.IsDisposed)
						{
							LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
						}
					}
				}
			}

			psMsgingLogger.Debug("<< server gartedor_smn_cancel_job");
		}

		public void gartedor_smn_exit(GARTEDOR_SMN_EXIT_ENTRY o, String clientAddress)
		{
			ThreadPool.QueueUserWorkItem(gartedor_smn_exit_dispatcher, new PrintServerDispatcherData<GARTEDOR_SMN_EXIT_ENTRY>(o, clientAddress));
		}

		/// <summary>
		/// Same flow again, with Exit as the session call.
		/// </summary>
		public void gartedor_smn_exit_dispatcher(object d)
		{
			psMsgingLogger.Debug(">> server gartedor_smn_exit");
			PrintServerDispatcherData<GARTEDOR_SMN_EXIT_ENTRY> e = (PrintServerDispatcherData<GARTEDOR_SMN_EXIT_ENTRY>)d;

			LocalPrintSession lps = e.o.identification_information != null
				? LocalPrintSessionManager.Singleton.GetLocalPrintSession(e.o.identification_information.printer_name)
				: null;
			if (lps != null)
			{
				lock (lps.SyncRoot)
				{
					if (e.o.identification_information != null)
					{
						lps.Exit(e.o, false, e.clientAddress);
						if (lps.IsDisposed)
						{
							LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(lps.PrinterDriverName);
						}
					}
				}
			}

			psMsgingLogger.Debug("<< server gartedor_smn_exit");
		}

		#endregion

		/// <summary>
		/// Carries one message and its sender's address through the single object argument that
		/// ThreadPool.QueueUserWorkItem passes to a callback; T is the message entry type.
		/// </summary>
		internal class PrintServerDispatcherData<T> where T : class
		{
			public T o;
			public string clientAddress;

			public PrintServerDispatcherData(T o, string clientAddress)
			{
				this.o = o;
				this.clientAddress = clientAddress;
			}
		}
	}
}
