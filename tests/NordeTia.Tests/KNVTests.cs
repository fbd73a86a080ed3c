using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using NordeTia.MessageBroker;
using NordeTia.Utils;
using PelriLio;
using PelriLio.Data;
using Xunit;

namespace NordeTia.Tests
{
    /// <summary>
    /// The NordeTia interface (9247) as an application uses it, with the printer stand-in (stubs/printer) at 127.0.0.61.
    /// </summary>
    [Collection("NordeTia hosts")]
    public class KNVTests : IDisposable
    {
        private const string Device = "127.0.0.61";
        private const string NotifyTo = "net.tcp://127.0.0.1:9248/knvtests";

        private readonly Process printer;

        // the client's own host: opened once, it stays open for the whole run
        private static readonly Callbacks callbacks = new Callbacks();
        /// <summary>
        /// The host is static, so callbacks left over from an earlier test can still be queued. The
        /// constructor clears them.
        /// </summary>
        private static readonly Lazy<ServiceHost> clientHost = new Lazy<ServiceHost>(() =>
        {
            ServiceHost host = new ServiceHost(callbacks);
            host.AddServiceEndpoint(typeof(IClient), new NetTcpBinding(SecurityMode.None), NotifyTo);
            host.Open();
            return host;
        });
        private readonly INordeTia nordeTia;

        public KNVTests()
        {
            printer = Process.Start("sh", "-c 'exec python3 " + PrinterStandIn() + " " + Device + " </dev/null >/dev/null 2>&1'");
            for (int i = 0; i < 100 && !Answers(); i++)
                Thread.Sleep(100);

            string host = LocalMachineDomainUtil.GetLocalHostAddress();
            NetDevMessageReceiverHost.Singleton.Start(host, "67EB3180-5C7F-488d-A752-197B476096DC", "01F3ACC8-7E01-4758-ABD0-99BE56B2CDE9");
            KNVMessageReceiverHost.Singleton.Start(host, "9247", "ws/nordetia/interface");

            Assert.Equal(CommunicationState.Opened, clientHost.Value.State);
            callbacks.Clear();
            nordeTia = new ChannelFactory<INordeTia>(new NetTcpBinding(SecurityMode.None), "net.tcp://" + host + ":9247/ws/nordetia/interface").CreateChannel();
        }

        public void Dispose()
        {
            KNVMessageReceiverHost.Singleton.Stop();
            NetDevMessageReceiverHost.Singleton.Stop();
            printer.Kill();
        }

        private static string PrinterStandIn([CallerFilePath] string testFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(testFile), "../../stubs/printer/printer.py");
        }

        private static bool Answers()
        {
            try
            {
                Printer("state");
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        private static string Printer(string command)
        {
            using (WebClient web = new WebClient())
                return web.UploadString("http://" + Device + ":9090/control", command);
        }

        private SubscribeResponse Subscribe(string device, params string[] alertTypes)
        {
            DeviceStatusSubscribeInformation information = new DeviceStatusSubscribeInformation();
            information.DeviceAddress = device;
            information.NotifyTo = NotifyTo;
            information.AlertType = alertTypes;
            return nordeTia.SubscribeDeviceStatus(information, new ServiceSettingInformation());
        }

        private UnsubscribeResponse Unsubscribe(string device)
        {
            DeviceStatusUnsubscribeInformation information = new DeviceStatusUnsubscribeInformation();
            information.DeviceAddress = device;
            return nordeTia.UnsubscribeDeviceStatus(information);
        }

        [Fact]
        public void ClientGetsTheServiceInformationAndTheAlertsOfTheDeviceItSubscribedTo()
        {
            GetNordeTiaInformationResponse information = nordeTia.GetNordeTiaInformation();
            Assert.Equal(RESULT.SUCCESS, information.Result);
            Assert.Equal("NordeTia", information.ServiceName);

            SubscribeResponse subscribed = Subscribe(Device);
            Assert.Equal(RESULT.SUCCESS, subscribed.Result);
            Assert.NotNull(subscribed.Expires);

            Printer("alert PAPER_EMPTY ERROR 3");
            DeviceStatusInformationEvent status = callbacks.Next<DeviceStatusInformationEvent>();
            Assert.Equal("SN000000061", status.SerialNumber);
            Assert.Equal(TRUE_FALSE_TYPE.TRUE, status.IsOnline);
            Assert.Equal("PAPER_EMPTY", status.AlertInformation[0].StatusIdentifier);
            Assert.Equal(ALERT_TYPE.ERROR, status.AlertInformation[0].AlertType);

            Assert.Equal(RESULT.SUCCESS, Unsubscribe(Device).Result);
            Assert.Contains("\"subscriptions\": {}", Printer("state"));
        }

        [Fact]
        public void SubscriptionToADeviceThatDoesNotAnswerIsAnInternalErrorAndLeavesNothingToUnsubscribe()
        {
            Assert.Equal(RESULT.INTERNAL_ERROR, Subscribe("127.0.0.62").Result);
            Assert.Equal(RESULT.INTERNAL_ERROR, Unsubscribe("127.0.0.62").Result);
        }

        [Fact]
        public void OnlyTheAlertTypesTheClientAskedForAreSent()
        {
            Assert.Equal(RESULT.SUCCESS, Subscribe(Device, ALERT_TYPE.ERROR).Result);
            Printer("alert TONER_LOW WARNING 2");
            // A filtered alert still gives a callback, just with no alert entries.
            Assert.Empty(callbacks.Next<DeviceStatusInformationEvent>().AlertInformation);
            Printer("alert PAPER_EMPTY ERROR 3");
            AlertInformation[] alerts = callbacks.Next<DeviceStatusInformationEvent>().AlertInformation;
            Assert.Equal("PAPER_EMPTY", Assert.Single(alerts).StatusIdentifier);
        }

        [Fact]
        public void SubscribedClientsAreToldWhenTheServiceStopsAndTheirSubscriptionsEnd()
        {
            Assert.Equal(RESULT.SUCCESS, Subscribe(Device).Result);
            // Dispose calls Stop again, so a second Stop on the stopped host must not throw.
            KNVMessageReceiverHost.Singleton.Stop();
            Assert.Equal(NORDETIA_STATUS.SERVICE_STOP, callbacks.Next<NordeTiaStatus>().ServiceStatus);
            Assert.Contains("\"subscriptions\": {}", Printer("state"));
        }

        /// <summary>
        /// ServiceHost takes this one object only with InstanceContextMode.Single. Multiple lets
        /// callbacks arrive at once, which the BlockingCollection can take.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        public class Callbacks : IClient
        {
            private readonly BlockingCollection<object> received = new BlockingCollection<object>();

            public void NotifyDeviceStatus(DeviceStatusInformationEvent deviceStatus)
            {
                received.Add(deviceStatus);
            }

            public void NotifyServiceStatus(NordeTiaStatus status)
            {
                received.Add(status);
            }

            public void Clear()
            {
                object o;
                while (received.TryTake(out o))
                {
                }
            }

            /// <summary>The next callback (waits up to 10 s)</summary>
            public T Next<T>() where T : class
            {
                object o;
                // Callbacks are taken in arrival order. A callback of another type than T fails
                // the test at 592.
                Assert.True(received.TryTake(out o, 10000), "no callback");
                return Assert.IsType<T>(o);
            }
        }
    }
}
