namespace NordeTia.MessageBroker
{
	using NordeTia.MessageBroker.WCFContract;
	using System;
	using System.ServiceModel;

	/// <summary>
	/// Receives the print servers' job and device messages (IPrintClientMessaging) at
	/// net.tcp://&lt;host&gt;:9246/ws/nordetia/printclient and hands them to PrintClientMessaging.
	/// </summary>
	public class PrintClientMessageReceiverHost : WCFMessageReceiverHost
	{
		/// <summary>
		/// Created when the type is first used. The private constructor keeps this the only
		/// instance, so each process hosts the endpoint at most once.
		/// </summary>
		private static PrintClientMessageReceiverHost singleton = new PrintClientMessageReceiverHost();

		private PrintClientMessageReceiverHost()
		{
		}

		public static PrintClientMessageReceiverHost Singleton
		{
			get { return singleton; }
		}

		protected override ServiceHost CreateServiceHost()
		{
			return new ServiceHost(typeof(PrintClientMessaging));
		}

		protected override Type ContractType
		{
			get { return typeof(IPrintClientMessaging); }
		}
	}
}
