namespace NordeTia.MessageBroker
{
	using log4net;
	using System;
	using System.ServiceModel;

	/// <summary>
	/// Hosts one WCF service contract on net.tcp://&lt;host&gt;:&lt;port&gt;/&lt;path&gt; (security None).
	/// Start may be called again when the network returns; a started host is kept as it is.
	/// </summary>
	public abstract class WCFMessageReceiverHost
	{
		private readonly ILog hostLogger;
		private readonly object synchronizer;
		private ServiceHost serviceHost;
		private string endpointAddress;

		protected WCFMessageReceiverHost()
		{
			hostLogger = LogManager.GetLogger(GetType());
			synchronizer = new object();
			endpointAddress = string.Empty;
		}

		/// <summary>
		/// The service host, made for the service implementation.
		/// </summary>
		protected abstract ServiceHost CreateServiceHost();

		/// <summary>
		/// The service contract that is hosted.
		/// </summary>
		protected abstract Type ContractType { get; }

		public string EndpointAddress
		{
			get { return endpointAddress; }
		}

		protected bool IsStarted
		{
			get { return serviceHost != null; }
		}

		public virtual void Start(string hostAddress, string port, string path)
		{
			lock (synchronizer)
			{
				// A second Start does nothing, and its new address arguments are ignored until
				// Stop.
				if (serviceHost != null)
				{
					hostLogger.Info("Host " + endpointAddress + " is already started");
					return;
				}

				endpointAddress = "net.tcp://" + hostAddress + ":" + port + "/" + path;

				NetTcpBinding binding = new NetTcpBinding();
				binding.Security.Mode = System.ServiceModel.SecurityMode.None;

				ServiceHost host = CreateServiceHost();
				try
				{
					host.AddServiceEndpoint(ContractType, binding, endpointAddress);
					// Mono reads this section when a first message is deserialized; two first messages at once race
					// in its configuration cache ("Item has already been added") and one is lost: read it before
					System.Configuration.ConfigurationManager.GetSection("system.runtime.serialization/dataContractSerializer");
					host.Open();
					// Kept only once Open succeeds, so after a failure IsStarted stays false and
					// the next Start builds a fresh host.
					serviceHost = host;
					hostLogger.Info("Host " + endpointAddress + " is opened");
				}
				catch (Exception ex)
				{
					hostLogger.Error("Failed to open host " + endpointAddress + ". Exception : " + ex.ToString());
					// The failure is not rethrown; callers see it only through IsStarted and the
					// log.
					host.Abort();
				}
			}
		}

		public virtual void Stop()
		{
			lock (synchronizer)
			{
				if (serviceHost == null)
				{
					return;
				}

				try
				{
					// a message being handled gets one second to finish (under Mono, the listener of a host
					// can otherwise keep Close waiting for the whole default close timeout of one minute)
					serviceHost.Close(TimeSpan.FromSeconds(1));
				}
				catch (Exception ex)
				{
					hostLogger.Error("Failed to close host " + endpointAddress + ". Exception : " + ex.ToString());
					serviceHost.Abort();
				}
				finally
				{
					// Cleared even when Close failed, so a later Start can open a new host.
					serviceHost = null;
					hostLogger.Info("Host " + endpointAddress + " is closed");
				}
			}
		}
	}
}
