using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;
using Xunit;

namespace NordeTia.Tests
{
    [Collection("NordeTia hosts")]
    public class ServiceTests
    {
        private static bool Listening(int port)
        {
            using (TcpClient c = new TcpClient())
            {
                try { c.Connect(Dns.GetHostName(), port); return true; }
                catch (SocketException) { return false; }
            }
        }

        [Fact]
        public void WorkerSessionStartsAndStopsEveryNetworkHost()
        {
            WorkerSession ws = new WorkerSession();
            ws.Start();
            try
            {
                foreach (int port in new[] { 9244, 9245, 9246, 9247 })
                    Assert.True(Listening(port), "port " + port + " after Start");
            }
            finally
            {
                ws.Stop();
            }
            foreach (int port in new[] { 9244, 9245, 9246, 9247 })
                Assert.False(Listening(port), "port " + port + " after Stop");
        }

        [Fact]
        public void NetworkLossStopsTheNetworkHostsAndItsReturnStartsThemAgain()
        {
            WorkerSession ws = new WorkerSession();
            ws.Start();
            try
            {
                ws.NetworkAvailabilityChanged(null, Availability(false));
                foreach (int port in new[] { 9244, 9245, 9246 })
                    Assert.False(Listening(port), "port " + port + " without network");
                ws.NetworkAvailabilityChanged(null, Availability(true));
                foreach (int port in new[] { 9244, 9245, 9246 })
                    Assert.True(Listening(port), "port " + port + " with network again");
            }
            finally
            {
                ws.Stop();
            }
        }

        private static NetworkAvailabilityEventArgs Availability(bool isAvailable)
        {
            return (NetworkAvailabilityEventArgs)Activator.CreateInstance(typeof(NetworkAvailabilityEventArgs),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { isAvailable }, null);
        }

        [Fact]
        public void InstallerCarriesDisplayNameAndDescriptionFromResources()
        {
            ServiceInstaller si = null;
            foreach (Installer i in new WindowsServiceInstaller().Installers)
                if (i is ServiceInstaller) si = (ServiceInstaller)i;
            Assert.Equal("NordeTia", si.ServiceName);
            Assert.Equal("KD Service", si.DisplayName);
            Assert.Equal("This is application to support Network Device", si.Description);
        }
    }
}
