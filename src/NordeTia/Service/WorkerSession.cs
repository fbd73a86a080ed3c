/*
 * Runs the service's worker lifecycle by coordinating shared singleton hosts and managers in a
 * fixed order. The constructor routes device-discovery and driver-info events to the printer
 * driver manager and the local print session manager, and listens for network availability
 * changes. Start warms up the XML serializers, opens the named-pipe, HTTP and device-event hosts,
 * starts discovery and file transfer, loads the driver cache and subscribes printers to job
 * status. Stop tears these down and shuts print sessions. Losing the network stops only the
 * address-bound hosts and discovery, and the network's return restarts them.
 */
using System;
using System.ServiceModel.Discovery;
using NordeTia.Utils;
using NordeTia.PrintSession;
using NordeTia.MessageBroker;
using NordeTia.FileTransfer;
using System.IO;
using System.Xml.Serialization;
using NordeTia.MessageBroker.XSDContractData;
using System.Xml;
using System.Text;

namespace NordeTia
{
    public class WorkerSession
    {
        /// <summary>
        /// Created in the constructor, so it exists before any event handler below can log.
        /// </summary>
        private readonly log4net.ILog workSessLogger;

        /// <summary>
        /// Each constructed instance adds its own subscriptions to the singleton events, and only
        /// the network handler is removed again, in Stop.
        /// </summary>
        public WorkerSession()
        {
            workSessLogger = log4net.LogManager.GetLogger(typeof(WorkerSession));

            // adds the printer driver manager as a discovery handler so that it can receive events when a new 
            // device has been discovered
            DeviceDiscoveryListener.Singleton.OnDeviceDiscoveryEvent += new DeviceDiscoveryHandler(PrinterDriverManager.Singleton.OnPrinterDiscovered);

            // adds the print session manager as a discover handler so it can receive events when new device
            // has benn discovered and printer driver listener indicates device information retrieved
            DeviceDiscoveryListener.Singleton.OnDeviceDiscoveryEvent += new DeviceDiscoveryHandler(NordeTia.PrintSession.LocalPrintSessionManager.Singleton.OnDeviceDiscovered);
            // The session manager is added to the discovery event after the printer driver
            // manager, and it also receives driver-info updates, so it learns about a device from
            // both sources.
            PrinterDriverInfoListener.Singleton.OnPrinterDriverInfoUpdateEvent += new PrinterDriverInfoHandler(NordeTia.PrintSession.LocalPrintSessionManager.Singleton.OnPrinterDriverInfoUpdated);

            // Stop removes this handler by building an equal delegate for the same instance and
            // method, which delegate equality matches, so both must keep naming
            // NetworkAvailabilityChanged.
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += new
                 System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkAvailabilityChanged);
        }

        // initialize the serializer so that XML validation and parsing can be done faster afterwards
        // should be called in the beginning of the session
        private void InitXmlSerializer()
        {
            // deserialize gartedor_lnm_init
            try
            {
                // The sample must stay valid against the nordetiaRequest contract; if it stops
                // matching, Deserialize throws, the catch logs it, and Start continues without the
                // rest of the warm-up.
                byte[] buffer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><gartedor:nordetiaRequest xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:gartedor=\"http://www.printvendor.example/ws/status_monitor/nordetia\"><gartedor:gartedor_lnm_init><gartedor:identification_information><gartedor:printer_name>Jalrovik ECOSYS P6030cdn KX</gartedor:printer_name><gartedor:job_name>Test Page</gartedor:job_name></gartedor:identification_information><gartedor:userid></gartedor:userid><gartedor:password></gartedor:password><gartedor:OEMResID>KDC</gartedor:OEMResID></gartedor:gartedor_lnm_init></gartedor:nordetiaRequest>");
                MemoryStream ms = new MemoryStream(buffer);
                // XmlSerializer instances built with the Type-only constructor are cached by the
                // framework, so the generation cost paid here is not paid again on the first real
                // message.
                XmlSerializer deserializer = new XmlSerializer(typeof(MessageBroker.XSDContractData.nordetiaRequest));
                MessageBroker.XSDContractData.nordetiaRequest contractData = (MessageBroker.XSDContractData.nordetiaRequest)deserializer.Deserialize(ms);

                // serialize lnm_gartedor_job_id
                using (XmlTextWriter xts = new XmlTextWriter(new MemoryStream(), new System.Text.UTF8Encoding(false)))
                {
                    // Warms the language_monitorRequest serializer the same way, by writing an
                    // object into a throwaway memory stream that the using block disposes.
                    language_monitorRequest workOrder = new language_monitorRequest();
                    workOrder.lmn_gartedor_job_id = new LMN_GARTEDOR_JOB_ID_ENTRY();
                    LMN_GARTEDOR_JOB_ID_ENTRY lmn_gartedor_job_entry = new LMN_GARTEDOR_JOB_ID_ENTRY();
                    IDENTIFICATION_ENTRY ident_entry = new IDENTIFICATION_ENTRY();
                    lmn_gartedor_job_entry.identification_information = ident_entry;
                    lmn_gartedor_job_entry.job_reference_id = "temp";
                    lmn_gartedor_job_entry.job_status_filter_id = "temp";
                    XmlSerializer parameterSerializer = new XmlSerializer(workOrder.GetType());
                    parameterSerializer.Serialize(xts, workOrder);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged; Start goes on because the warm-up affects speed, not
                // correctness.
                workSessLogger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Has no return value; any failure is visible only in the log.
        /// </summary>
        public void Start()
        {
            // Runs before any host opens, so the first incoming message does not pay the
            // serializer generation cost.
            InitXmlSerializer();

            // One try wraps every step, so an exception skips all later steps while hosts already
            // started keep running, and only the error is logged.
            try
            {
                // The pipe host is local to the machine and is not touched by
                // NetworkAvailabilityChanged.
                GARTEDORPipeMessageReceiverHost.Singleton.Start(@"\\.\pipe\kyoceradocumentsolutions\nordetia");
                workSessLogger.Info("GARTEDOR Pipe Server host " + GARTEDORPipeMessageReceiverHost.Singleton.EndpointAddress + " has started");

                PrintServerMessageReceiverHost.Singleton.Start(LocalMachineDomainUtil.GetLocalHostAddress(), 9245.ToString(), "ws/nordetia/printserver");
                workSessLogger.Info("Print Server host " + PrintServerMessageReceiverHost.Singleton.EndpointAddress + " has started");

                PrintClientMessageReceiverHost.Singleton.Start(LocalMachineDomainUtil.GetLocalHostAddress(), 9246.ToString(), "ws/nordetia/printclient");
                workSessLogger.Info("Print Client host " + PrintClientMessageReceiverHost.Singleton.EndpointAddress + " has started ");

                // Takes two identifier strings instead of a port and exposes two endpoints, which
                // are logged separately below.
                NetDevMessageReceiverHost.Singleton.Start(LocalMachineDomainUtil.GetLocalHostAddress(), "67EB3180-5C7F-488d-A752-197B476096DC", "01F3ACC8-7E01-4758-ABD0-99BE56B2CDE9");
                workSessLogger.Info("Device Alert host " + NetDevMessageReceiverHost.Singleton.DeviceAlertEndpoint + " has started");
                workSessLogger.Info("Job Status host " + NetDevMessageReceiverHost.Singleton.JobStatusEndpoint + " has started");

                // Unlike the hosts on 9245 and 9246, this one on 9247 is neither stopped nor
                // restarted when network availability changes.
                KNVMessageReceiverHost.Singleton.Start(LocalMachineDomainUtil.GetLocalHostAddress(), 9247.ToString(), "ws/nordetia/interface");
                workSessLogger.Info("GARTEDOR Interface host " + KNVMessageReceiverHost.Singleton.EndpointAddress + " has started");

                // Started after the constructor attached the discovery handlers, so devices found
                // right away are not missed.
                DeviceDiscoveryListener.Singleton.Start();
                workSessLogger.Info("Auto Device Discovery server has started");

                GARTEDORPipeFileTransferHost.Singleton.Start(@"\\.\pipe\kyoceradocumentsolutions\filetransfer");
                workSessLogger.Info("File Transfer server has started");

                // The driver cache is filled and printers are subscribed before the driver-info
                // listener starts.
                PrinterDriverManager.Singleton.SearchPrinterDriversFromRegistry();
                PrinterManager.Singleton.SubscribeAllPrintersToPrintJobStatus();
                PrinterDriverManager.Singleton.LogPrinterDriverCache();

                PrinterDriverInfoListener.Singleton.Start();
                workSessLogger.Info("Printer Driver Information listener has started");

                // Runs last, so an exception in any earlier step skips it.
                DeviceManager.Singleton.UnsubscribeAllDeviceAlertSubscriptionFromRegistry();
            }
            catch (Exception ex)
            {
                workSessLogger.Error("WorkerSession.Start(). Exceptions : " + ex.ToString());
            }
        }

        /// <summary>
        /// There is no try/catch here, so an exception from one Stop call skips every call after
        /// it.
        /// </summary>
        public void Stop()
        {
            // after the stop, the return of the network starts no network part again
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged -= new
                 System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkAvailabilityChanged);

            // stop the pipe message receiver
            GARTEDORPipeMessageReceiverHost.Singleton.Stop();

            // stop the print server message receiver
            PrintServerMessageReceiverHost.Singleton.Stop();

            PrintClientMessageReceiverHost.Singleton.Stop();

            NetDevMessageReceiverHost.Singleton.Stop();

            KNVMessageReceiverHost.Singleton.Stop();

            // stops the discovery listener
            DeviceDiscoveryListener.Singleton.Stop();

            // stop the file transfer host
            GARTEDORPipeFileTransferHost.Singleton.Stop();

            // stop the printer driver listener
            PrinterDriverInfoListener.Singleton.Stop();

            // shutdown all the print sessions
            LocalPrintSessionManager.Singleton.ShutdownAllLocalPrintSessions();
            // Print sessions are shut only after all hosts and listeners above have been stopped.
            ClientPrintSessionManager.Singleton.ShutdownAllClientPrintSessions();

            // unsubscribe all device alert subscription
            DeviceManager.Singleton.UnsubscribeAllDeviceFromDeviceAlert();

            // unsubscribes from printer job alert
            PrinterManager.Singleton.UnsubscribeAllPrintersFromPrintJobStatus();
        }

        /// <summary>
        /// Available: re-resolves the address and restarts the network hosts. Unavailable: stops
        /// them. The pipe hosts, the file transfer host and the 9247 host are left as they are in
        /// both cases.
        /// </summary>
        public void NetworkAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            // The address is looked up again, so after a DHCP change the hosts bind to the address
            // valid now rather than the one used in Start.
            if (e.IsAvailable == true)
            {
                workSessLogger.Info("Network availability changed. Network is available. ");

                // start the messages receivers
                PrintServerMessageReceiverHost.Singleton.Start(LocalMachineDomainUtil.GetLocalHostAddress(), 9245.ToString(), "ws/nordetia/printserver");
                PrintClientMessageReceiverHost.Singleton.Start(LocalMachineDomainUtil.GetLocalHostAddress(), 9246.ToString(), "ws/nordetia/printclient");
                NetDevMessageReceiverHost.Singleton.Start(LocalMachineDomainUtil.GetLocalHostAddress(), "67EB3180-5C7F-488d-A752-197B476096DC", "01F3ACC8-7E01-4758-ABD0-99BE56B2CDE9");

                // start the device discovery
                DeviceDiscoveryListener.Singleton.Start();

                // Re-subscribes printers, although the unavailable branch never unsubscribes them.
                PrinterManager.Singleton.SubscribeAllPrintersToPrintJobStatus();

                // Called after the hosts and discovery are running again.
                LocalPrintSessionManager.Singleton.OnNetworkResumed();
            }
            else
            {
                workSessLogger.Info("Network availability changed. Network is NOT available.");

                // Only the three address-bound hosts and discovery stop; job-status subscriptions
                // are kept.
                PrintServerMessageReceiverHost.Singleton.Stop();
                PrintClientMessageReceiverHost.Singleton.Stop();
                NetDevMessageReceiverHost.Singleton.Stop();
                DeviceDiscoveryListener.Singleton.Stop();

                // Called after the hosts stop, so the session manager sees the network as already
                // down.
                LocalPrintSessionManager.Singleton.OnNetworkUnavailable();
            }

        }
    }
} 
