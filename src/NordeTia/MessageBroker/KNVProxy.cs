using NordeTia.MessageBroker.Exceptions;
using PelriLio;
using PelriLio.Data;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace NordeTia.MessageBroker
{
    /// <summary>
    /// Calling side of the IClient callbacks: sends device status and service status
    /// to the client that subscribed through the NordeTia interface (NotifyTo address).
    /// </summary>
    public class KNVProxy : IClient
    {
        private readonly ILog knvProxyLogger;
        private ChannelFactory<IClient> clientProxy;
        private string uri;
        private ServiceEndpoint endpoint;

        public KNVProxy(string notifyTo)
        {
            knvProxyLogger = LogManager.GetLogger(typeof(KNVProxy));

            knvProxyLogger.Info("Instantiating KNV client proxy for address : " + notifyTo);

            this.uri = notifyTo;

            Binding binding;
            if (notifyTo.StartsWith(Uri.UriSchemeNetTcp, StringComparison.OrdinalIgnoreCase))
            {
                NetTcpBinding tcpBinding = new NetTcpBinding();
                tcpBinding.Security.Mode = System.ServiceModel.SecurityMode.None;
                binding = tcpBinding;
            }
            else
            {
                binding = new BasicHttpBinding();
            }

            // Built once per proxy. Each notification builds its own factory from it.
            endpoint = new ServiceEndpoint(ContractDescription.GetContract(typeof(IClient)),
                binding, new EndpointAddress(this.uri));
        }

        public string NotifyTo
        {
            get { return this.uri; }
        }

        public void NotifyDeviceStatus(DeviceStatusInformationEvent deviceStatus)
        {
            knvProxyLogger.Info(">> calling KNV client NotifyDeviceStatus");

            try
            {
                // The factory is opened and closed around one call, so no connection is kept
                // between notifications.
                clientProxy = new ChannelFactory<IClient>(endpoint);
                clientProxy.Open();
                IClient channel = clientProxy.CreateChannel();
                channel.NotifyDeviceStatus(deviceStatus);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                knvProxyLogger.Error(ex.GetType());
                // Abort, not Close, after a failure. Every error becomes
                // GARTEDOR_KNVCommunicationException, the type the callers in KNVMessaging catch.
                clientProxy.Abort();
                throw new GARTEDOR_KNVCommunicationException("Failed to connect to KNV client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                knvProxyLogger.Info("<< calling KNV client NotifyDeviceStatus");
            }
        }

        public void NotifyServiceStatus(NordeTiaStatus status)
        {
            knvProxyLogger.Info(">> calling KNV client NotifyServiceStatus");

            try
            {
                clientProxy = new ChannelFactory<IClient>(endpoint);
                clientProxy.Open();
                IClient channel = clientProxy.CreateChannel();
                channel.NotifyServiceStatus(status);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                knvProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_KNVCommunicationException("Failed to connect to KNV client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                knvProxyLogger.Info("<< calling KNV client NotifyServiceStatus");
            }
        }
    }
}
