/*
 * Relays every print-client contract operation over WCF net.tcp to one remote print client,
 * reached at port 9246 of the host given to the constructor. The constructor builds one endpoint,
 * and every operation builds its own ChannelFactory from it. Each operation opens that factory,
 * creates a channel, makes the same-named call with its arguments unchanged, and closes the
 * factory. If anything fails, the operation logs the exception type, aborts the factory and throws
 * GARTEDOR_PrintClientCommunicationException. Each operation also writes a ">>" entry log line
 * and, from a finally block, a matching "<<" exit line.
 */
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.WCFContract;
using NordeTia.MessageBroker.WCFContractData;
using NordeTia.MessageBroker.XSDContractData;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace NordeTia.MessageBroker
{
    /// <summary>
    /// Implements IPrintClientMessaging itself, so callers can hold it as the contract interface
    /// while each call actually crosses the network.
    /// </summary>
    public class PrintClientProxy : IPrintClientMessaging
    {
        private readonly ILog pcProxyLogger;
        /// <summary>
        /// Overwritten at the start of every operation; it holds only the latest factory, which the
        /// catch block of that same operation aborts.
        /// </summary>
        private ChannelFactory<IPrintClientMessaging> clientProxy;
        private string uri;
        /// <summary>
        /// Built once and shared by all factories; the contract, binding and address never change
        /// after construction.
        /// </summary>
        private ServiceEndpoint endpoint;
        /// <summary>
        /// Raw host string exactly as passed in; only the ClientAddress property returns it, since
        /// the uri embeds it but adds scheme, port and path.
        /// </summary>
        private string clientAddress;

        public PrintClientProxy(string _clientAddress)
        {
            this.clientAddress = _clientAddress;
            pcProxyLogger = LogManager.GetLogger(typeof(PrintClientProxy));

            pcProxyLogger.Info("Instantiating client proxy for address : " + _clientAddress);
            
            NetTcpBinding binding = new NetTcpBinding();
            // SecurityMode.None means no WCF transport or message security on this channel, so the
            // listening print client must also use a net.tcp binding with security None for the
            // connection to negotiate.
            binding.Security.Mode = System.ServiceModel.SecurityMode.None;
            
            this.uri = "net.tcp://" + _clientAddress + ":9246/ws/nordetia/printclient";

            // GetContract reads the operations from the interface's WCF attributes; combining it
            // with the binding and address here lets each call skip endpoint setup.
            endpoint = new ServiceEndpoint(ContractDescription.GetContract(typeof(IPrintClientMessaging)),
                binding, new EndpointAddress(this.uri));
        }

        public string ClientAddress
        {
            get { return this.clientAddress; }
        }

        /// <summary>
        /// Template for every operation below: a fresh factory per call means no connection state
        /// carries over between calls.
        /// </summary>
        public void gartedor_lnm_init(GARTEDOR_LNM_INIT_ENTRY o, PrintClientInitData clientData)
        {
            pcProxyLogger.Info(">> calling client gartedor_lnm_init");

            try
            {
                // The factory must be opened before CreateChannel, and the channel is never closed
                // on its own; closing the factory closes the channels it created.
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                // Any failure here, such as no listener at the uri, a timeout or a service fault,
                // jumps to the catch block before Close runs.
                channel.gartedor_lnm_init(o, clientData);
                clientProxy.Close();
            }
            catch(Exception ex)
            {
                // Only the exception type goes to the log; the full text travels in the message of
                // the exception thrown below.
                pcProxyLogger.Error(ex.GetType());
                // Abort, not Close: a faulted factory cannot close gracefully, and Abort releases
                // it at once without waiting on the remote side.
                clientProxy.Abort();
                // The original exception is embedded as text only, not as InnerException, so
                // callers see one exception type for all failures and must read the message for
                // detail.
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                // Runs on success and failure alike, so each ">>" line in the log has a "<<"
                // partner even when an exception propagates.
                pcProxyLogger.Info("<< calling client gartedor_lnm_init");
            }
        }

        /// <summary>
        /// Same pattern with one argument; the entry object is passed through unchanged.
        /// </summary>
        public void gartedor_lnm_user_info(GARTEDOR_LNM_USER_INFO_ENTRY o)
        {
            pcProxyLogger.Info(">> calling client gartedor_lnm_user_info");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.gartedor_lnm_user_info(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client gartedor_lnm_user_info");
            }
        } public void gartedor_lnm_page(GARTEDOR_LNM_PAGE_ENTRY o)
        {
            // Forwards a page entry with the same factory-per-call pattern and failure wrapping.
            pcProxyLogger.Info(">> calling client gartedor_lnm_page");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.gartedor_lnm_page(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client gartedor_lnm_page");
            }
        } public void gartedor_lnm_job_sent(GARTEDOR_LNM_JOB_SENT_ENTRY o)
        {
            // Forwards a job-sent entry; as elsewhere, a failure leaves no retry, and the caller
            // gets the wrapped exception.
            pcProxyLogger.Info(">> calling client gartedor_lnm_job_sent");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.gartedor_lnm_job_sent(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client gartedor_lnm_job_sent");
            }
        } 
        /// <summary>
        /// Forwards a device-info entry using the same open, call, close sequence.
        /// </summary>
        public void gartedor_lnm_device_info(GARTEDOR_LNM_DEVICE_INFO_ENTRY o)
        {
            pcProxyLogger.Info(">> calling client gartedor_lnm_device_info");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.gartedor_lnm_device_info(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client gartedor_lnm_device_info");
            }
        }
        /// <summary>
        /// Unlike its neighbours this takes a PrintClientNetDeviceInfoData rather than an entry
        /// type, but the transport handling is identical.
        /// </summary>
        public void gartedor_net_device_info(PrintClientNetDeviceInfoData clientNetDeviceInfoData)
        {
            pcProxyLogger.Info(">> calling client gartedor_net_device_info");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.gartedor_net_device_info(clientNetDeviceInfoData);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client gartedor_net_device_info");
            }
        }
        /// <summary>
        /// Forwards a device alert event entry; it has no relation to OnDeviceAlertEvent below
        /// beyond the shared channel setup.
        /// </summary>
        public void gartedor_lnm_device_alert_event(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o)
        {
            pcProxyLogger.Info(">> calling client gartedor_lnm_device_alert_event");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.gartedor_lnm_device_alert_event(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client gartedor_lnm_device_alert_event");
            }
        }
        /// <summary>
        /// Forwards a job status event entry with the same wrapping of any failure.
        /// </summary>
        public void gartedor_lnm_job_status_event(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o)
        {
            pcProxyLogger.Info(">> calling client gartedor_lnm_job_status_event");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.gartedor_lnm_job_status_event(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client gartedor_lnm_job_status_event");
            }
        }
        /// <summary>
        /// Pushes job status data to the client; like every call here, it reaches the client only
        /// if its listener is up at the uri.
        /// </summary>
        public void OnJobStatusInfoEvent(PrintClientJobStatusInfoData o)
        {
            pcProxyLogger.Info(">> calling client OnJobStatusInfoEvent");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.OnJobStatusInfoEvent(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client OnJobStatusInfoEvent");
            }
        }     
        /// <summary>
        /// Pushes device alert data to the client with the same per-call factory.
        /// </summary>
        public void OnDeviceAlertEvent(PrintClientDeviceAlertData o)
        {
            pcProxyLogger.Info(">> calling client OnDeviceAlertEvent");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.OnDeviceAlertEvent(o);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client OnDeviceAlertEvent");
            }
        }
        /// <summary>
        /// Passes both strings through as given; no check is made on printerName or
        /// connectionStatus before sending.
        /// </summary>
        public void ClientConnectionStatus(string printerName, string connectionStatus)
        {
            pcProxyLogger.Info(">> calling client ClientConnectionStatus");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.ClientConnectionStatus(printerName, connectionStatus);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client ClientConnectionStatus");
            }
        }
        /// <summary>
        /// Last operation, same shape as ClientConnectionStatus but carrying a service status
        /// string.
        /// </summary>
        public void ClientServiceStatus(string printerName, string serviceStatus)
        {
            pcProxyLogger.Info(">> calling client ClientServiceStatus");

            try
            {
                clientProxy = new ChannelFactory<IPrintClientMessaging>(endpoint);
                clientProxy.Open();
                IPrintClientMessaging channel = clientProxy.CreateChannel();
                channel.ClientServiceStatus(printerName, serviceStatus);
                clientProxy.Close();
            }
            catch (Exception ex)
            {
                pcProxyLogger.Error(ex.GetType());
                clientProxy.Abort();
                throw new GARTEDOR_PrintClientCommunicationException("Failed to connect to print client (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                pcProxyLogger.Info("<< calling client ClientServiceStatus");
            }
        }
    }    
}
