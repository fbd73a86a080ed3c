/*
 * Relays print-server contract operations over WCF net.tcp to one print server at port 9245 of the
 * given host. It works the same way as the client-side proxy: one endpoint built at construction,
 * a fresh ChannelFactory per call, and Close on success. On failure it logs the exception type,
 * aborts the factory and throws GARTEDOR_PrintServerCommunicationException. Every server operation
 * also carries a clientAddress string, which is passed through to the server untouched.
 */
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.WCFContract;
using NordeTia.MessageBroker.XSDContractData;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace NordeTia.MessageBroker
{
    public class PrintServerProxy : IPrintServerMessaging
    {
        /// <summary>
        /// Logger for this type; entry and exit lines of each call are written at Info level.
        /// </summary>
        private ILog psProxyLogger;
        /// <summary>
        /// Replaced on each call and aborted by that call's catch block when the call fails.
        /// </summary>
        private ChannelFactory<IPrintServerMessaging> serverProxy;
        private string uri;
        private ServiceEndpoint endpoint;
        
        public PrintServerProxy(string serverAddress)
        {                        
            psProxyLogger = LogManager.GetLogger(typeof(PrintServerProxy));

            psProxyLogger.Info("Instantiating server proxy for address : " + serverAddress);

            NetTcpBinding binding = new NetTcpBinding();
            // Security None must match the binding on the server's listener, or the channel cannot
            // be established.
            binding.Security.Mode = System.ServiceModel.SecurityMode.None;
            
            this.uri = "net.tcp://" + serverAddress + ":9245/ws/nordetia/printserver";
            
            endpoint = new ServiceEndpoint(ContractDescription.GetContract(typeof(IPrintServerMessaging)),
                binding, new EndpointAddress(this.uri));                                    
        }

        /// <summary>
        /// Opens a factory, sends the exit entry with the caller's address, and closes; any failure
        /// is wrapped so callers handle a single exception type.
        /// </summary>
        public void gartedor_smn_exit(GARTEDOR_SMN_EXIT_ENTRY o, string clientAddress)
        {
            psProxyLogger.Info(">> calling server gartedor_smn_exit");

            try
            {
                serverProxy = new ChannelFactory<IPrintServerMessaging>(endpoint);
                serverProxy.Open();
                IPrintServerMessaging channel = serverProxy.CreateChannel();                                        
                // clientAddress is sent as given and not checked here.
                channel.gartedor_smn_exit(o, clientAddress);                    
                serverProxy.Close();
            }
            catch(Exception ex)
            {
                psProxyLogger.Error(ex.GetType());
                // Abort releases a faulted factory without the graceful shutdown that Close would
                // attempt.
                serverProxy.Abort();
                // The original exception survives only as text in the message, together with the
                // uri that was tried.
                throw new GARTEDOR_PrintServerCommunicationException("Failed to connect to print server (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                psProxyLogger.Info("<< calling server gartedor_smn_exit");
            }
        }

        void gartedor_smn_exit_dispatch(GARTEDOR_SMN_EXIT_ENTRY o, string clientAddress)
        {
                          
        }

        /// <summary>
        /// Same sequence for a device-info entry, again tagged with the caller's address.
        /// </summary>
        public void gartedor_smn_device_info(GARTEDOR_SMN_DEVICE_INFO_ENTRY o, string clientAddress)
        {
            psProxyLogger.Info(">> calling server gartedor_smn_device_info");

            try
            {
                serverProxy = new ChannelFactory<IPrintServerMessaging>(endpoint);
                serverProxy.Open();
                IPrintServerMessaging channel = serverProxy.CreateChannel();                    
                channel.gartedor_smn_device_info(o, clientAddress);
                serverProxy.Close();
            }
            catch (Exception ex)
            {
                psProxyLogger.Error(ex.GetType());
                serverProxy.Abort();
                throw new GARTEDOR_PrintServerCommunicationException("Failed to connect to print server (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                psProxyLogger.Info("<< calling server gartedor_smn_device_info");
            }
        }
        /// <summary>
        /// Sends a cancel-job entry; the outcome on the server is not returned, so a call that
        /// completes without error is the only sign of delivery.
        /// </summary>
        public void gartedor_smn_cancel_job(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, string clientAddress)
        {
            psProxyLogger.Info(">> calling server gartedor_smn_cancel_job");

            try
            {
                serverProxy = new ChannelFactory<IPrintServerMessaging>(endpoint);
                serverProxy.Open();
                IPrintServerMessaging channel = serverProxy.CreateChannel();
                channel.gartedor_smn_cancel_job(o, clientAddress);
                serverProxy.Close();
            }
            catch (Exception ex)
            {
                psProxyLogger.Error(ex.GetType());
                serverProxy.Abort();
                throw new GARTEDOR_PrintServerCommunicationException("Failed to connect to print server (" + this.uri + "). Exception = " + ex.ToString());
            }

            finally
            {
                psProxyLogger.Info("<< calling server gartedor_smn_cancel_job");
            }
        }
    }                
}
