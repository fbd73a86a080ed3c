namespace NordeTia.MessageBroker
{
	using NordeTia.Eventing;
	using PelriLio;
	using PelriLio.Data;
	using System;
	using System.ServiceModel;

	/// <summary>
	/// Hosts the NordeTia interface (PelriLio.INordeTia, KNVMessaging) at
	/// net.tcp://&lt;host&gt;:9247/ws/nordetia/interface. While it runs, device alert events
	/// go to KNVMessaging for the subscribed clients.
	/// </summary>
	public class KNVMessageReceiverHost : WCFMessageReceiverHost
	{
		private static KNVMessageReceiverHost singleton = new KNVMessageReceiverHost();

		private bool isListening;

		private KNVMessageReceiverHost()
		{
			isListening = false;
		}

		public static KNVMessageReceiverHost Singleton
		{
			get { return singleton; }
		}

		protected override ServiceHost CreateServiceHost()
		{
			return new ServiceHost(KNVMessaging.Singleton);
		}

		protected override Type ContractType
		{
			get { return typeof(INordeTia); }
		}

		public override void Start(string hostAddress, string port, string path)
		{
			base.Start(hostAddress, port, path);

			// Only when the base host did start, and only once: isListening keeps a second Start
			// from adding the same handler twice.
			if (IsStarted && !isListening)
			{
				DeviceAlertListener.GetInstance().Subscribe(new DeviceAlertEventHandler(KNVMessaging.Singleton.OnDeviceAlertEvent));
				isListening = true;
			}
		}

		public override void Stop()
		{
			if (isListening)
			{
				// A new delegate to the same method on the same target is equal to the one added
				// in Start, so it can be used for removal.
				DeviceAlertListener.GetInstance().Unsubscribe(new DeviceAlertEventHandler(KNVMessaging.Singleton.OnDeviceAlertEvent));
				isListening = false;
			}

			// Clients hear of the stop before their subscriptions are dropped. After
			// UnsubscribeAll there is no client left to notify.
			KNVMessaging.Singleton.NotifyServiceStatus(NORDETIA_STATUS.SERVICE_STOP);
			KNVMessaging.Singleton.UnsubscribeAll();

			base.Stop();
		}
	}
}
