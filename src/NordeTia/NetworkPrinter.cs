/*
 * Represents a network printer on top of Printer, tied to a shared NetworkDevice and to one
 * print-job-status eventing subscription. The constructor reuses the device cached in
 * DeviceManager for the same address or creates one, increments its ReferenceCount, and registers
 * the printer in PrinterManager's cache. CheckPrintJobStatusSubscription makes sure the device has
 * a serial ID before it calls SubscribePrinterToPrintJobStatus. That method creates or looks up
 * the Subscription, then subscribes it to JobStatusListener's event sink if the print queue is
 * online. Unlike the device-alert path, failures here are logged rather than thrown.
 */
using System;
using System.Printing;
using NordeTia.Common;
using NordeTia.Eventing;
using NordeTia.Utils;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// This class inherit from Printer Class and encapsulates data that pertain to network printers.
    /// </summary>
    public class NetworkPrinter : Printer
    {
        private readonly ILog logger;
        private bool isSubscribedToPrintJobStatus;                    
        /// <summary>
        /// Empty until the first subscription is created, and kept after unsubscribing so the same
        /// Subscription is looked up on the next attempt.
        /// </summary>
        private string printJobStatusSubscriptionMessageID;

        /// <summary>
        /// Set true at the end of every SubscribePrinterToPrintJobStatus call, whether that call
        /// succeeded, returned early or failed.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// True only while SubscribePrinterToPrintJobStatus runs; its finally block resets it.
        /// </summary>
        private bool isSubscriptionOngoing;                             

        protected NetworkPrinter()
        { }

        /// <summary>
        /// Constructor for NetworkPrinter. Create a network printer.
        /// </summary>
        /// <param name="_deviceAddress"></param>
        /// <param name="_connType"></param>
        public NetworkPrinter(string _deviceAddress, PrinterPortType _connType)
        {
            this.logger = LogManager.GetLogger(typeof(NetworkPrinter));

            this.isSubscribedToPrintJobStatus = false;

            this.printJobStatusSubscriptionMessageID = string.Empty;

            isInitialized = false;
            isSubscriptionOngoing = false;

            //associate to a device object
            this.deviceObject = DeviceManager.Singleton.GetDeviceFromCache(_deviceAddress);            
            // Two printers on the same address end up sharing one NetworkDevice, whose
            // ReferenceCount then counts both.
            if(deviceObject == null)
                this.deviceObject = new NetworkDevice(_deviceAddress);
            this.deviceObject.ReferenceCount++;          

            //associate to a printer connection
            PrinterConnectionType = _connType;

            // The cache is keyed by device address, so constructing a second printer for an
            // address already cached makes Dictionary.Add throw ArgumentException here, after the
            // reference count was already incremented.
            PrinterManager.Singleton.AddPrinterToCache(this);            
        }
        
        /// <summary>
        /// SubscriptionMessageID of the print job status subscription
        /// </summary>
        public string PrintJobStatusSubscriptionMessageID
        {
            get { return printJobStatusSubscriptionMessageID; }
            set { printJobStatusSubscriptionMessageID = value; }
        }
        /// <summary>
        /// Indicate if the printer is already on print job subscription
        /// </summary>
        public bool IsSubscribedToPrintJobStatus
        {
            get { return isSubscribedToPrintJobStatus; }
            set { isSubscribedToPrintJobStatus = value; }
        }

        /// <summary>
        /// Returns the device represented by the printer
        /// </summary>
        public NetworkDevice NetworkDevice
        { 
            get 
            {
                // The cast throws InvalidCastException if the associated device is not a
                // NetworkDevice.
                return (NetworkDevice)this.Device;
            } 
        }

        /// <summary>
        /// Indicate if printer configurations (e.g. name, port, serial id, etc) have been setup,
        /// as oppose to registry which are still pending set up
        /// </summary>
        public bool IsInitialized
        {
            get { return (isInitialized); }
        }

        /// <summary>
        /// Indicate if the printer is currently on going subscription
        /// </summary>
        public bool IsSubscriptionOngoing
        {
            get { return isSubscriptionOngoing; }
        }

        /// <summary>
        /// Subscribe network printer to print job status.
        /// </summary>
        public void SubscribePrinterToPrintJobStatus()
        {
            logger.Info(">> SubscribePrinterToPrintJobStatus : Printer (" + deviceObject.PrinterName + ")");
            logger.Info(">> SubscribePrinterToPrintJobStatus : IPAddress (" + deviceObject.DeviceAddress + ")");

            try
            {
                isSubscriptionOngoing = true;

                Subscription subscription = null;
                // An empty message ID creates a new JOB_STATUS subscription and stores its ID;
                // otherwise the stored ID is looked up. Either path returning null logs an error
                // and returns early, and the finally block still runs.
                if (this.PrintJobStatusSubscriptionMessageID == string.Empty)      //no previous subscription
                {
                    subscription = SubscriptionManager.GetInstance().CreateSubscription(EventingType.JOB_STATUS, deviceObject.DeviceAddress, "9090");
                    if (subscription == null)
                    {
                        logger.Error("Cannot create print job status subscription");
                        return;
                    }
                    
                    this.PrintJobStatusSubscriptionMessageID = subscription.MessageID;                    
                }
                else                                                            //existing subscription
                {
                    subscription = SubscriptionManager.GetInstance().GetSubscription(this.PrintJobStatusSubscriptionMessageID);
                    if (subscription == null)
                    {
                        logger.Error("Cannot get print job status subscription");
                        return;
                    }
                }

                //Subscribe in device or resubscribe if already expired or previous subscription failed
                if (subscription.GetStatus().Expires == null || this.IsSubscribedToPrintJobStatus == false)     
                {
                    // Resubscribes when the status shows no expiry or the flag says the last
                    // attempt failed. Before contacting the device it sets Print, Store and
                    // PrintedPages on the subscription info and sets Expires to an empty string.
                    logger.Info("Print Job Status subscription expired or previous subscription failed! Resubscribing....");

                    JobStatusSubscriptionInfo subInfo = (JobStatusSubscriptionInfo)subscription.GetSubscriptionInfo();
                    subInfo.Expires = "";
                    subInfo.Print = true;
                    subInfo.Store = true;
                    subInfo.PrintedPages = true;

                    // check port status first before subscribing
                    string printerName = deviceObject.PrinterName;
                    // An offline queue skips Subscribe and leaves the subscribed flag as it was,
                    // so a later call tries again if the flag was false.
                    PrintQueue _printQueue = PortUtil.GetPrintQueue(printerName);
                    if (_printQueue.IsOffline == false)
                    {
                        System.ServiceModel.EndpointAddress eventSinkEndPoint = JobStatusListener.GetInstance().GetEventSinkEndPoint();

                        // The result is stored directly as the flag; a false result is only
                        // logged.
                        this.IsSubscribedToPrintJobStatus = subscription.Subscribe(eventSinkEndPoint);

                        if (this.IsSubscribedToPrintJobStatus)
                        {                            
                            logger.Info("Successfully subscribed to print job status : " + subscription.MessageID);
                        }
                        else
                        {                            
                            logger.Error("Failed to subscribe to print job status");
                        }
                    }
                    else
                    {
                        logger.Info(String.Format("Device with IPAddress({0}) isOffline: ({1})"
                                    , deviceObject.DeviceAddress
                                    , _printQueue.IsOffline));

                        logger.Info("Skipping SubscribePrinterToPrintJobStatus()");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a loop such as
                // SubscribeAllPrintersToPrintJobStatus carries on with the next printer.
                logger.Error("Exception during print job status subscription : " + ex.ToString());
            }
            finally
            {
                // Runs on every exit path, which is why IsInitialized becomes true even after a
                // failure, an early return or an offline skip.
                isSubscriptionOngoing = false;
                isInitialized = true;
            }
            // Not reached by the early returns inside the try block.
            logger.Info("<< SubscribePrinterToPrintJobStatus");
        }

        /// <summary>
        /// Unsubscribe network printer from print job status subscription.
        /// </summary>
        public void UnsubscribePrinterFromPrintJobStatus()
        {
            logger.Info(">> UnsubscribePrinterFromPrintJobStatus : Printer (" + deviceObject.DeviceAddress + ")");

            // The device is only contacted when an ID is stored and the flag is set; a null lookup
            // result is skipped without logging.
            if (PrintJobStatusSubscriptionMessageID != string.Empty && IsSubscribedToPrintJobStatus)
            {
                Subscription subscription = SubscriptionManager.GetInstance().GetSubscription(PrintJobStatusSubscriptionMessageID);
                if (subscription != null)
                    subscription.Unsubscribe();
            }
            else
                logger.Info("No previous subscription");

            
            // Cleared unconditionally, while the message ID is kept so the next subscribe call
            // looks up the same Subscription.
            isSubscribedToPrintJobStatus = false;

            logger.Info("<< UnsubscribePrinterFromPrintJobStatus");
        }

        /// <summary>
        /// Checks printer job status subscription.
        /// </summary>
        public void CheckPrintJobStatusSubscription()
        {
            logger.Info(">> CheckPrintJobStatusSubscription. Printer (" + deviceObject.DeviceAddress + ")");

            try
            {
                // If the device is not a NetworkDevice this cast throws, and the catch below logs
                // the exception.
                NetworkDevice networkDevice = (NetworkDevice)deviceObject;
                if (string.IsNullOrEmpty(networkDevice.SerialID))  //No serial id
                {
                    logger.Info("Serial ID of " + deviceObject.DeviceAddress + ") is empty. Obtaining Serial ID from device.");
                    // The serial is fetched only when missing. GetSerialIDFromDevice returns an
                    // empty string when the queue is offline or the request fails, and that blocks
                    // the subscription below.
                    networkDevice.SerialID = networkDevice.GetSerialIDFromDevice(this.NetworkDevice.PrinterName);
                }

                // Subscribing depends on a serial being known, whether it was already set or was
                // just read from the device.
                if (!string.IsNullOrEmpty(networkDevice.SerialID))
                {
                    logger.Info("Serial ID of " + deviceObject.DeviceAddress + ") is NOT empty. Re-subscribing to print job status.");

                    SubscribePrinterToPrintJobStatus();

                    logger.Info("Printer serial ID (" + networkDevice.SerialID + ") and subscription updated");
                }
                else
                    logger.Info("Serial ID of " + deviceObject.DeviceAddress + ") is still empty after attempting to obtain it from the device. Job Status Subscription will not be performed.");
            }
            catch (Exception ex)
            {
                logger.Error("Failed to check printer job status subscription. Exception : " + ex.ToString());
            }
            
            logger.Info("<< CheckPrintJobStatusSubscription");
        }

        public override void Dispose()
        {
            // ReferenceCount is checked after base.Dispose, so the unsubscribe happens only when
            // the value the base leaves is zero or below.
            base.Dispose();

            //unsubscribe when reference count is 0
            if (ReferenceCount <= 0 && isSubscribedToPrintJobStatus)
            {
                UnsubscribePrinterFromPrintJobStatus();                
            }
        }
    }
}
