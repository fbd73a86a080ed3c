namespace NordeTia.MessageBroker
{
	using NordeTia.MessageBroker.WCFContract;
	using System;
	using System.ServiceModel;

	/// <summary>
	/// Receives the print clients' status monitor requests (IPrintServerMessaging) at
	/// net.tcp://&lt;host&gt;:9245/ws/nordetia/printserver and hands them to PrintServerMessaging.
	/// </summary>
	public class PrintServerMessageReceiverHost : WCFMessageReceiverHost
	{
		/// <summary>
		/// Created when the type is first used. The private constructor keeps this the only
		/// instance, so each process hosts the endpoint at most once.
		/// </summary>
		private static PrintServerMessageReceiverHost singleton = new PrintServerMessageReceiverHost();

		private PrintServerMessageReceiverHost()
		{
		}

		public static PrintServerMessageReceiverHost Singleton
		{
			get { return singleton; }
		}

		protected override ServiceHost CreateServiceHost()
		{
			return new ServiceHost(typeof(PrintServerMessaging));
		}

		protected override Type ContractType
		{
			get { return typeof(IPrintServerMessaging); }
		}
	}
}
