/*
 * Keeps one process-wide cache of Printer objects keyed by device address, created on first access
 * to Singleton. NetworkPrinter registers itself here on construction. The bulk methods walk the
 * cache to subscribe or unsubscribe the job-status events of every network printer. Subscribing is
 * gated by the current user's SID and by a per-user popup value read through
 * PrinterDriverInfoUpdater for each printer name.
 */
using System;
using System.Collections.Generic;
using NordeTia.Common;
using NordeTia.Utils;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// Manager for Printer.
    /// </summary>
    public class PrinterManager
    {
        private readonly ILog logger;

        private static PrinterManager singleton;
        private Dictionary<string, Printer> printerCache;

        private PrinterManager()
        {
            this.logger = LogManager.GetLogger(typeof(PrinterManager));

            printerCache = new Dictionary<string, Printer>();
        }
  
        /// <summary>
        /// Singleton for Printer Manager.
        /// </summary>
        public static PrinterManager Singleton
        {
            get
            {
                if (singleton == null)
                    singleton = new PrinterManager();
                return singleton;
            }
        }

        public void AddPrinterToCache(Printer _printer)
        {
            logger.Debug("Printer : " + _printer.Device.DeviceAddress + " is added to cache");

            // Dictionary.Add throws ArgumentException if the address is already cached.
            printerCache.Add(_printer.Device.DeviceAddress, _printer);
        }

        public Printer GetPrinterFromCache(string _deviceAddress)
        {
            // Returns null for an unknown address rather than throwing.
            if (printerCache.ContainsKey(_deviceAddress))
                return printerCache[_deviceAddress];
            return null;
        }

        public void DeletePrinterFromCache(string _deviceAddress)
        {
            logger.Debug("Printer : " + _deviceAddress + " removing from cache");

            // An address not in the cache is ignored apart from the first log line.
            if (printerCache.ContainsKey(_deviceAddress))
            {
                logger.Debug("Printer : " + _deviceAddress + " is removed from cache");
                printerCache.Remove(_deviceAddress);
            }
        }

        
        /// <summary>
        /// Subscribes all printers to print job status subscription.
        /// </summary>
        public void SubscribeAllPrintersToPrintJobStatus()
        {
            logger.Info(">> SubscribeAllPrintersToPrintJobStatus");

            string userSID = UserDomainUtil.GetSID();
            // Without a SID no printer is subscribed at all, because the per-user popup lookup
            // below needs it.
            if (userSID == String.Empty)
            {
                logger.Error("[SubscribeAllPrintersToPrintJobStatus] No user SID was retrieved! Job Status Subscription will not be performed!");
            }
            else
            {
                foreach (var item in printerCache.Values)
                {
                    if (item is NetworkPrinter)
                    {
                        NetworkPrinter printerObj = (NetworkPrinter)item;

                        // Printers that are already subscribed are skipped, and non-network
                        // printers are never considered.
                        if (!printerObj.IsSubscribedToPrintJobStatus)
                        {
                            string printerName = printerObj.NetworkDevice.PrinterName;

                            bool isStatusMonitorEnabled = false;
                            // An empty printer name counts as status monitor disabled, so that
                            // printer is skipped with an error and a warning in the log.
                            if (printerName == string.Empty)
                            {
                                logger.Error("[SubscribeAllPrintersToPrintJobStatus] Printer name for " + printerObj.NetworkDevice.DeviceAddress + " is empty!");
                                isStatusMonitorEnabled = false; //default to false
                            }
                            else
                            {
                                isStatusMonitorEnabled = PrinterDriverInfoUpdater.GetUserPrinterPopupValue(userSID, printerName);
                            }

                            if(!isStatusMonitorEnabled)
                            {
                                logger.Warn("[SubscribeAllPrintersToPrintJobStatus] Status Monitor is not enabled for " + printerName + ".  Job Status Subscrition will not be performed!");
                            }
                            else
                            {
                                // Failures are logged inside this call and not thrown, so the loop
                                // continues with the remaining printers.
                                printerObj.SubscribePrinterToPrintJobStatus();
                            }
                            
                        }
                    }
                }
            }
            logger.Info("<< SubscribeAllPrintersToPrintJobStatus");
        }

        /// <summary>
        /// Unsubscribes all printers from print job status subscription.
        /// </summary>
        public void UnsubscribeAllPrintersFromPrintJobStatus()
        {
            logger.Info(">> UnsubscribeAllPrintersFromPrintJobStatus");

            foreach (var item in printerCache.Values)
            {
                if (item is NetworkPrinter)
                {
                    NetworkPrinter printerObj = (NetworkPrinter)item;

                    // Called for every network printer. Each one contacts the device only if it
                    // holds a message ID and its subscribed flag is set.
                    printerObj.UnsubscribePrinterFromPrintJobStatus();                    
                }
            }

            logger.Info("<< UnsubscribeAllPrintersFromPrintJobStatus");
        }
    }
}
