namespace NordeTia.MessageBroker
{
	using NordeTia.MessageBroker.Exceptions;
	using PelriLio;
	using PelriLio.Data;
	using log4net;
	using System;
	using System.Collections.Generic;
	using System.Net.NetworkInformation;
	using System.Reflection;
	using System.ServiceModel;
	using System.Threading;

	/// <summary>
	/// The NordeTia interface (INordeTia) for other applications: service information, and the device status
	/// of network devices for the clients that subscribe to it. Device alert events of a subscribed device,
	/// its connectivity (checked every ConnectivityCheckingInterval seconds) and the service status are
	/// sent to the subscribed client (NotifyTo) through IClient.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class KNVMessaging : INordeTia
	{
		/// <summary>
		/// The Windows service name (WindowsService.ServiceName)
		/// </summary>
		private const string SERVICE_NAME = "NordeTia";

		/// <summary>
		/// Built when the type initializes, so the network handler in the constructor is added once
		/// for the process.
		/// </summary>
		private static KNVMessaging singleton = new KNVMessaging();

		private readonly ILog knvMsgingLogger;
		private readonly object synchronizer;

		// device address -> subscription
		private Dictionary<string, DeviceStatusSubscription> subscriptionList;

		private KNVMessaging()
		{
			knvMsgingLogger = LogManager.GetLogger(typeof(KNVMessaging));
			synchronizer = new object();
			subscriptionList = new Dictionary<string, DeviceStatusSubscription>();
			// once for the process: under Mono, removing the last handler and adding one again breaks its network watch
			NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
		}

		public static KNVMessaging Singleton
		{
			get { return singleton; }
		}

		#region INordeTia implementation

		public GetNordeTiaInformationResponse GetNordeTiaInformation()
		{
			knvMsgingLogger.Debug(">> GetNordeTiaInformation");

			GetNordeTiaInformationResponse response = new GetNordeTiaInformationResponse();
			response.ServiceName = SERVICE_NAME;
			response.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			response.Result = RESULT.SUCCESS;

			knvMsgingLogger.Debug("<< GetNordeTiaInformation");
			return response;
		}

		public SubscribeResponse SubscribeDeviceStatus(DeviceStatusSubscribeInformation information, ServiceSettingInformation settingInformation)
		{
			knvMsgingLogger.Debug(">> SubscribeDeviceStatus");

			SubscribeResponse response = new SubscribeResponse();
			// Stays INTERNAL_ERROR on every early return and every caught exception. Only the full
			// path sets SUCCESS.
			response.Result = RESULT.INTERNAL_ERROR;

			if (information == null || string.IsNullOrEmpty(information.DeviceAddress) || string.IsNullOrEmpty(information.NotifyTo))
			{
				knvMsgingLogger.Error("SubscribeDeviceStatus : device address or notify address is missing");
				knvMsgingLogger.Debug("<< SubscribeDeviceStatus");
				return response;
			}

			knvMsgingLogger.Info("SubscribeDeviceStatus : device (" + information.DeviceAddress + "), notify to (" + information.NotifyTo + ")");

			// The lock is held across the device calls below, so subscribe requests, also for
			// other devices, wait for one another.
			lock (synchronizer)
			{
				try
				{
					// the device must answer: its serial number identifies its device alert events
					KDDeviceInformation.get_device_identification_informationResponse idInfo;
					// A device that does not answer throws here. The catch below logs it and
					// nothing is added.
					using (DeviceInfoController deviceInfoCtrl = new DeviceInfoController(information.DeviceAddress))
						idInfo = deviceInfoCtrl.GetDeviceIdentificationInformation();
					string serialNumber = idInfo.information.unique_information.serial_number;

					DeviceStatusSubscription subscription;
					// A renewed subscription keeps its device and reference count. Its timer is
					// stopped and restarts only if an interval above zero is given again.
					if (subscriptionList.TryGetValue(information.DeviceAddress, out subscription))
					{
						// subscribed again: the new settings replace the old ones
						subscription.StopConnectivityChecking();
					}
					else
					{
						// A device already in the cache is reused. Otherwise one is made for the
						// address.
						Device device = DeviceManager.Singleton.GetDeviceFromCache(information.DeviceAddress);
						if (device == null)
							device = new NetworkDevice(information.DeviceAddress);
						NetworkDevice networkDevice = device as NetworkDevice;
						if (networkDevice == null)
						{
							knvMsgingLogger.Error("SubscribeDeviceStatus : " + information.DeviceAddress + " is not a network device");
							// Leaves the request with INTERNAL_ERROR and adds no subscription.
							return response;
						}
						if (string.IsNullOrEmpty(networkDevice.SerialID))
							networkDevice.SerialID = serialNumber;

						// The count is raised before SubscribeToDeviceAlert and lowered again if
						// that throws. It then equals the number of subscriptions holding the
						// device, which DeviceStatusSubscription.Dispose lowers.
						networkDevice.ReferenceCount++;
						try
						{
							networkDevice.SubscribeToDeviceAlert();
						}
						catch (Exception)
						{
							networkDevice.ReferenceCount--;
							networkDevice.Dispose();
							throw;
						}

						subscription = new DeviceStatusSubscription(networkDevice);
						subscriptionList.Add(information.DeviceAddress, subscription);
					}

					// Applied to new and renewed subscriptions alike. The serial number is the one
					// the device just gave.
					subscription.SerialNumber = serialNumber;
					subscription.AlertType = information.AlertType;
					// A new proxy each time, so a renewed subscription can notify a different
					// address.
					subscription.Client = new KNVProxy(information.NotifyTo);
					if (subscription.Device.DeviceAlertSubscriptionExpiry != null)
					{
						// the subscription lasts as long as the device alert subscription on the device
						response.Expires = new Expires();
						response.Expires.Value = subscription.Device.DeviceAlertSubscriptionExpiry.Value;
					}
					// No settings, or an interval of zero or below: no connectivity checks, and
					// IsOnline changes only through alerts.
					if (settingInformation != null && settingInformation.ConnectivityCheckingInterval > 0)
					{
						subscription.StartConnectivityChecking(settingInformation.ConnectivityCheckingInterval, OnConnectivityChecking);
					}

					response.Result = RESULT.SUCCESS;
					knvMsgingLogger.Info("SubscribeDeviceStatus : device (" + information.DeviceAddress + ") serial (" + serialNumber + ") is subscribed");
				}
				catch (Exception ex)
				{
					knvMsgingLogger.Error("SubscribeDeviceStatus : failed to subscribe device (" + information.DeviceAddress + "). Exception : " + ex.ToString());
				}
			}

			knvMsgingLogger.Debug("<< SubscribeDeviceStatus");
			return response;
		}

		public UnsubscribeResponse UnsubscribeDeviceStatus(DeviceStatusUnsubscribeInformation information)
		{
			knvMsgingLogger.Debug(">> UnsubscribeDeviceStatus");

			UnsubscribeResponse response = new UnsubscribeResponse();
			response.Result = RESULT.INTERNAL_ERROR;

			lock (synchronizer)
			{
				DeviceStatusSubscription subscription;
				if (information != null && information.DeviceAddress != null && subscriptionList.TryGetValue(information.DeviceAddress, out subscription))
				{
					try
					{
						// Removed before Dispose, so the entry is gone even if Dispose throws. The
						// result then stays INTERNAL_ERROR.
						subscriptionList.Remove(information.DeviceAddress);
						subscription.Dispose();
						response.Result = RESULT.SUCCESS;
						knvMsgingLogger.Info("UnsubscribeDeviceStatus : device (" + information.DeviceAddress + ") is unsubscribed");
					}
					catch (Exception ex)
					{
						knvMsgingLogger.Error("UnsubscribeDeviceStatus : " + ex.ToString());
					}
				}
				else
				{
					knvMsgingLogger.Warn("UnsubscribeDeviceStatus : no subscription for device (" + (information != null ? information.DeviceAddress : null) + ")");
				}
			}

			knvMsgingLogger.Debug("<< UnsubscribeDeviceStatus");
			return response;
		}

		#endregion

		#region Events to the subscribed clients

		/// <summary>
		/// Device alert event (from the device alert event sink): sent to the clients subscribed to that device.
		/// </summary>
		public void OnDeviceAlertEvent(KDDeviceStatus.device_alert_informationEvent1 event1)
		{
			if (event1 == null || event1.device_alert_informationEvent == null || event1.device_alert_informationEvent.information == null)
				return;

			string serialNumber = event1.device_alert_informationEvent.information.serial_number;
			knvMsgingLogger.Debug(">> OnDeviceAlertEvent : serial (" + serialNumber + ")");

			// A copy taken under the lock. Clients are called without holding it, and a
			// subscription removed meanwhile may still get this event.
			foreach (DeviceStatusSubscription subscription in GetSubscriptions())
			{
				// Matched by the serial number from SubscribeDeviceStatus, not by address.
				if (subscription.SerialNumber == serialNumber)
				{
					// An alert shows the device is online. Connectivity checks compare their
					// result with this value.
					subscription.IsOnline = true;
					DeviceStatusInformationEvent deviceStatus = MapDeviceStatus(subscription, event1);
					// The client call runs on a pool thread so the listener does not wait on it.
					// Failures are logged in NotifyDeviceStatus.
					ThreadPool.QueueUserWorkItem(NotifyDeviceStatus, new object[] { subscription, deviceStatus });
				}
			}

			knvMsgingLogger.Debug("<< OnDeviceAlertEvent");
		}

		/// <summary>
		/// The service status (NORDETIA_STATUS) to every subscribed client.
		/// </summary>
		public void NotifyServiceStatus(string serviceStatus)
		{
			knvMsgingLogger.Info("NotifyServiceStatus : " + serviceStatus);

			NordeTiaStatus status = new NordeTiaStatus();
			status.ServiceStatus = serviceStatus;

			// A communication failure of one client is logged and the others are still tried.
			// Other exception types are not caught.
			foreach (DeviceStatusSubscription subscription in GetSubscriptions())
			{
				try
				{
					subscription.Client.NotifyServiceStatus(status);
				}
				catch (GARTEDOR_KNVCommunicationException ex)
				{
					knvMsgingLogger.Error(ex.ToString());
				}
			}
		}

		public void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
		{
			NotifyServiceStatus(e.IsAvailable ? NORDETIA_STATUS.NETWORK_AVAILABLE : NORDETIA_STATUS.NETWORK_UNAVAILABLE);
		}

		/// <summary>
		/// Ends every subscription (service stop).
		/// </summary>
		public void UnsubscribeAll()
		{
			lock (synchronizer)
			{
				// Errors of one Dispose are logged. The list is cleared in any case.
				foreach (DeviceStatusSubscription subscription in subscriptionList.Values)
				{
					try
					{
						subscription.Dispose();
					}
					catch (Exception ex)
					{
						knvMsgingLogger.Error(ex.ToString());
					}
				}
				subscriptionList.Clear();
			}
		}

		/// <summary>
		/// Runs on the timer thread under the subscription's monitor. Only a change is sent, and
		/// IsOnline starts as true, so a device that keeps answering sends nothing.
		/// </summary>
		private void OnConnectivityChecking(DeviceStatusSubscription subscription)
		{
			bool isOnline;
			try
			{
				using (DeviceInfoController deviceInfoCtrl = new DeviceInfoController(subscription.Device.DeviceAddress))
					deviceInfoCtrl.GetServiceInformation();
				isOnline = true;
			}
			catch (Exception ex)
			{
				knvMsgingLogger.Warn("Device (" + subscription.Device.DeviceAddress + ") does not answer : " + ex.Message);
				isOnline = false;
			}

			if (isOnline != subscription.IsOnline)
			{
				subscription.IsOnline = isOnline;
				DeviceStatusInformationEvent deviceStatus = new DeviceStatusInformationEvent();
				deviceStatus.SerialNumber = subscription.SerialNumber;
				deviceStatus.IsOnline = isOnline ? TRUE_FALSE_TYPE.TRUE : TRUE_FALSE_TYPE.FALSE;
				// Called directly on the timer thread. While the client call runs, the monitor is
				// held and later ticks are skipped.
				NotifyDeviceStatus(new object[] { subscription, deviceStatus });
			}
		}

		/// <summary>
		/// state is { subscription, DeviceStatusInformationEvent }, the single object a ThreadPool
		/// work item takes.
		/// </summary>
		private void NotifyDeviceStatus(object state)
		{
			object[] args = (object[])state;
			DeviceStatusSubscription subscription = (DeviceStatusSubscription)args[0];
			try
			{
				subscription.Client.NotifyDeviceStatus((DeviceStatusInformationEvent)args[1]);
			}
			catch (GARTEDOR_KNVCommunicationException ex)
			{
				knvMsgingLogger.Error(ex.ToString());
			}
		}

		private List<DeviceStatusSubscription> GetSubscriptions()
		{
			lock (synchronizer)
			{
				return new List<DeviceStatusSubscription>(subscriptionList.Values);
			}
		}

		private DeviceStatusInformationEvent MapDeviceStatus(DeviceStatusSubscription subscription, KDDeviceStatus.device_alert_informationEvent1 event1)
		{
			var information = event1.device_alert_informationEvent.information;

			DeviceStatusInformationEvent deviceStatus = new DeviceStatusInformationEvent();
			deviceStatus.SerialNumber = information.serial_number;
			deviceStatus.IsOnline = TRUE_FALSE_TYPE.TRUE;

			// One time for all alerts of the event: when it was mapped here, not a time from the
			// device.
			DateTimeInfo receivedAt = MapDateTime(DateTime.Now);
			List<AlertInformation> alerts = new List<AlertInformation>();
			if (information.information != null)
			{
				foreach (var alertEntry in information.information)
				{
					// only the alert types the client asked for (all when none given)
					if (subscription.AlertType != null && subscription.AlertType.Length > 0 && Array.IndexOf(subscription.AlertType, alertEntry.type) < 0)
						continue;

					AlertInformation alert = new AlertInformation();
					alert.StatusIdentifier = alertEntry.status_identifier;
					alert.AlertType = alertEntry.type;
					alert.Priority = alertEntry.priority;
					alert.DateTime = receivedAt;
					alerts.Add(alert);
				}
			}
			// An empty array, not null, when no entry is kept.
			deviceStatus.AlertInformation = alerts.ToArray();

			// Without toner or tray information from the device, those fields stay unset.
			if (information.toner_remain_information != null)
			{
				deviceStatus.TonerRemainInformation = new TonerRemainInformation[information.toner_remain_information.Length];
				for (int i = 0; i < information.toner_remain_information.Length; i++)
				{
					TonerRemainInformation toner = new TonerRemainInformation();
					toner.TonerType = information.toner_remain_information[i].type.ToString();
					toner.Remain = information.toner_remain_information[i].remain;
					toner.HardwareLowDetection = information.toner_remain_information[i].hardware_low_detection.ToString().ToUpperInvariant();
					deviceStatus.TonerRemainInformation[i] = toner;
				}
			}

			if (information.input_tray_remain_information != null)
			{
				deviceStatus.InputTrayRemainInformation = new InputTrayRemainInformation[information.input_tray_remain_information.Length];
				for (int i = 0; i < information.input_tray_remain_information.Length; i++)
				{
					InputTrayRemainInformation tray = new InputTrayRemainInformation();
					tray.GeneralName = information.input_tray_remain_information[i].name;
					tray.PaperRemain = new PaperRemain();
					if (information.input_tray_remain_information[i].remain != null && information.input_tray_remain_information[i].remain.Item != null)
					{
						int paperLevel;
						// A numeric remain such as "50" gives Level 50. Any other value goes to
						// PaperRemainExistType as text.
						if (int.TryParse(information.input_tray_remain_information[i].remain.Item.ToString(), out paperLevel))
							tray.PaperRemain.Level = paperLevel;
						else
							tray.PaperRemain.PaperRemainExistType = information.input_tray_remain_information[i].remain.Item.ToString();
					}
					deviceStatus.InputTrayRemainInformation[i] = tray;
				}
			}

			return deviceStatus;
		}

		private static DateTimeInfo MapDateTime(DateTime time)
		{
			DateTimeInfo info = new DateTimeInfo();
			info.Second = time.Second;
			info.Minute = time.Minute;
			info.Hour = time.Hour;
			info.Day = time.Day;
			info.Month = time.Month;
			info.Year = time.Year;
			// Wday counts from Sunday = 0. Yday is zero-based, so 1 January gives 0.
			info.Wday = (int)time.DayOfWeek;
			info.Yday = time.DayOfYear - 1;
			info.IsDst = time.IsDaylightSavingTime() ? 1 : 0;
			// Minutes from UTC: UTC+1 gives 60, UTC-5 gives -300.
			info.TimeZone = (int)TimeZoneInfo.Local.GetUtcOffset(time).TotalMinutes;
			return info;
		}

		#endregion

		/// <summary>
		/// One client's subscription to the status of one network device.
		/// </summary>
		internal class DeviceStatusSubscription : IDisposable
		{
			private System.Threading.Timer connectivityTimer;

			public DeviceStatusSubscription(NetworkDevice device)
			{
				Device = device;
				IsOnline = true;
			}

			public NetworkDevice Device { get; private set; }
			public string SerialNumber { get; set; }
			public string[] AlertType { get; set; }
			public KNVProxy Client { get; set; }
			public bool IsOnline { get; set; }

			public void StartConnectivityChecking(int intervalSeconds, Action<DeviceStatusSubscription> check)
			{
				StopConnectivityChecking();
				TimeSpan interval = TimeSpan.FromSeconds(intervalSeconds);
				// The first check runs one interval after the start, not at once.
				connectivityTimer = new System.Threading.Timer(s =>
				{
					// a check still waiting for the device lets the next ones pass: the checks never overlap
					if (Monitor.TryEnter(this))
						try { check(this); } finally { Monitor.Exit(this); }
				}, null, interval, interval);
			}

			/// <summary>
			/// Disposing the timer does not wait for a running check, so a check may still finish
			/// and notify after this.
			/// </summary>
			public void StopConnectivityChecking()
			{
				if (connectivityTimer != null)
				{
					connectivityTimer.Dispose();
					connectivityTimer = null;
				}
			}

			public void Dispose()
			{
				StopConnectivityChecking();
				// the device alert subscription ends with the device's last user
				Device.ReferenceCount--;
				Device.Dispose();
			}
		}
	}
}
