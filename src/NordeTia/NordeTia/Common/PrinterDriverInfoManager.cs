using KDDeviceInformation;
using NordeTia.Common;
using NordeTia.Eventing;
using log4net;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace NordeTia
{
    /// <summary>
    /// Printer Driver Information Manager singleton class 
    /// This class manages all the printer driver information registered and keeps it updated
    /// </summary>
    public class PrinterDriverInfoManager
    {
        // PrinterDriverInfoManager instance
        private static PrinterDriverInfoManager printerDriverInfoManagerInstance = new PrinterDriverInfoManager();

        // Logger
        private readonly ILog logger;

        // List of PrinterDriverInfo
        private List<PrinterDriverInfo> printerDriverInfoList;

        // List of subscribed port
        private List<PortInfo> subscribedPortList;


        /// <summary>
        /// Default private constructor.
        /// </summary>
        private PrinterDriverInfoManager()
        {
            logger = LogManager.GetLogger(typeof(PrinterDriverInfoManager));

            printerDriverInfoList = new List<PrinterDriverInfo>();
            subscribedPortList = new List<PortInfo>();
        }


        /// <summary>
        /// Returns the one and only this class instance
        /// </summary> 
        public static PrinterDriverInfoManager GetInstance()
        {
            return printerDriverInfoManagerInstance;
        }


        /// <summary>
        /// Returns the list of PrinterDriverInfos from the registry   
        /// </summary>
        private List<PrinterDriverInfoRegistryStatus> GetPrinterDriverInfoRegistryStatus()
        {            
            // Builds a diff between the registry and printerDriverInfoList, keyed on printer name
            // (the dictionary value), not on the registry key. Example: registry {A, B} and list
            // {B, C} give Added A, Unchanged B, Deleted C. An empty but non-null registry result
            // marks every known printer Deleted.
            List<PrinterDriverInfoRegistryStatus> PrinterDriverInfoRegistryStatusList = new List<PrinterDriverInfoRegistryStatus>();
            
            // Get all printers from the registry    
            Dictionary<string, string> installedPrinters = PrinterDriverInfoUpdater.GetAllInstalledPrinters();                     

            // A null result aborts the whole diff. No status is produced, so the list is left as
            // it was.
            if (installedPrinters == null)
            {
                throw new Exception("** !!!No installed Printers!");
            }

            // Create a printer driver list which have ALVIMEX Service support
            Dictionary<string, string> installedPrinterDriversSupportJalrovikService = new Dictionary<string, string>();

            // Print all those installed printers
            foreach (KeyValuePair<string, string> p in installedPrinters)
            {
                logger.Info("** Printer registry key (" + p.Key + "), Printer real name (" + p.Value + ")");

                // Check if the printer driver is a supported one
                if (IsPrinterDriverSupported(p.Key))
                {
                    // Add throws ArgumentException on a duplicate key. Keys come from a
                    // dictionary, so none are duplicated here.
                    installedPrinterDriversSupportJalrovikService.Add(p.Key, p.Value);
                }
            }

            // If the registry is not updated, go thru
            foreach(KeyValuePair<string, string> p in installedPrinterDriversSupportJalrovikService)
            {                
                bool unchanged = false;

                foreach(PrinterDriverInfo pdi in printerDriverInfoList)
                {
                    // If the registered printer name is identical with the one in the list, it is unchanged (PrinterName is unique)
                    if (pdi.PrinterName == p.Value)
                    {   
                        // Unchanged PrinerDriverInfo
                        PrinterDriverInfoRegistryStatusList.Add(new PrinterDriverInfoRegistryStatus(pdi, PrinterDriverInfoRegistryStatusType.Unchanged));
                        unchanged = true;
                        break;
                    }
                }

                // If the registered printer name is not in the list, it is newly added                
                if (unchanged == false)
                {   
                    // New PrinterDriverInfo
                    PrinterDriverInfo newPrinterDriverInfo = new PrinterDriverInfo();
                    newPrinterDriverInfo.PrinterName = p.Value;
                    newPrinterDriverInfo.PrinterRegistryKeyName = p.Key;
                    PrinterDriverInfoRegistryStatusList.Add(new PrinterDriverInfoRegistryStatus(newPrinterDriverInfo, PrinterDriverInfoRegistryStatusType.Added));
                }
            }

            // Go thru printerDriverInfoList to check which one is deleted from the registry
            foreach(PrinterDriverInfo pdi in printerDriverInfoList)
            {
                // The inverse scan: a listed printer whose name is no longer among the supported
                // registry printers is reported Deleted, even if it is still installed but no
                // longer supported.
                bool deleted = true;

                foreach (KeyValuePair<string, string> p in installedPrinterDriversSupportJalrovikService)
                {
                    // If the registered printer name is identical with the one in the list, it is not deleted (PrinterName is unique)
                    if (pdi.PrinterName == p.Value)
                    {
                        deleted = false;
                        break;
                    }
                }

                // If the PrinterDriverInfo is not in the list, it is deleted                
                if (deleted == true)
                {
                    // Deleted PrinterDriverInfo
                    PrinterDriverInfoRegistryStatusList.Add(new PrinterDriverInfoRegistryStatus(pdi, PrinterDriverInfoRegistryStatusType.Deleted));
                }
            }

            return PrinterDriverInfoRegistryStatusList;
        }


        /// <summary>
        /// Checks whether the printer driver is a JALROVIK supported one
        /// </summary>
        bool IsPrinterDriverSupported(string printerRegistryKeyName)
        {
            string statusMonitorFileName;

            // Check if the PrinterDriver DLL has the support
            bool printerDriverSupported = PrinterDriverInfoUpdater.IsPrinterDriverNordeTiaSupported(printerRegistryKeyName, out statusMonitorFileName);

            // If the PrinterDriver DLL has the support, additionally check whether the StatusMonitor DLL has the support
            if (printerDriverSupported)
            {
                return PrinterDriverInfoUpdater.IsStatusMonitorNordeTiaSupported(statusMonitorFileName);
            }

            return false;            
        }


        /// <summary>
        /// Checks the registered and unregistered driver and creates/deletes the PrinterDriverInfo list
        /// </summary>
        private void SetPrinterDriverInfoList()
        {
            // Any exception, including the one thrown when no printers are found, is logged and
            // ends the pass. Statuses already applied stay applied and the rest wait for the next
            // update.
            try
            {
                // Get current printer driver infomations in the registry
                List<PrinterDriverInfoRegistryStatus> newPrinterDriverInfoList = GetPrinterDriverInfoRegistryStatus();

                // Iterate throught the list of printer driver info. 
                foreach (PrinterDriverInfoRegistryStatus pdi in newPrinterDriverInfoList)
                {
                    logger.Info("++++++++++++++++++");

                    // Newly Added
                    if (pdi.EventType == PrinterDriverInfoRegistryStatusType.Added)
                    {
                        logger.Info("** PrinterDriverInfo for (" + pdi.PrinterDriverInfo.PrinterName + ") is newly added to the registry");

                        string DestinationName;
                        // Get Printer Port type.
                        PrinterPortType printerPortType = PrinterDriverInfoUpdater.GetPrinterPortType(pdi.PrinterDriverInfo.PrinterRegistryKeyName, out DestinationName);

                        // If Printer Port Type is either TCP/IP or WSD or IPP/IPPS
                        if ((printerPortType == PrinterPortType.TCP_IP) || (printerPortType == PrinterPortType.WSD) || (printerPortType == PrinterPortType.IPP_IPPS))
                        {
                            // Get the IP address from the port
                            string ipAddress = "";

                            if (printerPortType == PrinterPortType.TCP_IP)
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has a TCP/IP Port : " + DestinationName);
                                ipAddress = PrinterDriverInfoUpdater.GetPortAddress(DestinationName);
                            }
                            else if (printerPortType == PrinterPortType.WSD)
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has a WSD Port : " + DestinationName);
                                ipAddress = PrinterDriverInfoUpdater.GetWSDPortAddress(DestinationName);
                            }
                            else if (printerPortType == PrinterPortType.IPP_IPPS)
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has a IPP/IPPS Port : " + DestinationName);
                                ipAddress = PrinterDriverInfoUpdater.GetIPPIPPSPortAddress(DestinationName);
                            }

                            if ((ipAddress == "") || (ipAddress == String.Empty))
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has empty IP Address");
                                logger.Info("** Not adding new Printer(" + pdi.PrinterDriverInfo.PrinterName + ") to the list");
                            }
                            else
                            {
                                // Check if there is a PortInfo with the same ipAddress.
                                PortInfo portInfo = GetPrinterDriverPortByAddress(ipAddress);

                                // If the PortInfo is not found, then create one                            
                                if (portInfo == null)
                                {
                                    portInfo = new PortInfo();
                                    portInfo.Address = ipAddress;

                                    // Try to get Serial Device ID from the port
                                    portInfo.SerialID = PrinterDriverInfoUpdater.GetSerialID(ipAddress);

                                    logger.Info("** Created new Port with IPAddress " + ipAddress + ", SerialID : " + portInfo.SerialID);
                                    // Every newly created port is recorded in subscribedPortList
                                    // before subscribing, even if the subscription attempt fails.
                                    subscribedPortList.Add(portInfo);

                                    // Subscribe to the Port
                                    SubscribePortToJobStatusEvents(portInfo);
                                }
                                else
                                {
                                    // If the PortInfo is found, use the existing port
                                    logger.Info("** Retrieved existing Port with IPAddress of " + ipAddress);
                                }

                                // Update new PrinterDriverInfo with Port Type and point to the port
                                pdi.PrinterDriverInfo.Type = (int)printerPortType;
                                pdi.PrinterDriverInfo.Port = portInfo;

                                logger.Info("** Adding new Printer(" + pdi.PrinterDriverInfo.PrinterName + ") to the list");
                                // The entry is added before the next status is handled, so a later
                                // Added printer with the same IP in the same pass finds this
                                // PortInfo and shares it instead of subscribing a second time.
                                printerDriverInfoList.Add(pdi.PrinterDriverInfo);
                            }
                        }
                        // If Printer Port Type is USB, then simply add the new PrinterDriverInfo.
                        else if (printerPortType == PrinterPortType.USB)
                        {
                            logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has a USB Port");

                            // Update new PrinterDriverInfo with USB port and corresponding port
                            pdi.PrinterDriverInfo.Type = (int)printerPortType;
                            // USB printers have no PortInfo and so get no job status subscription.
                            pdi.PrinterDriverInfo.Port = null;

                            logger.Info("** Adding new Printer(" + pdi.PrinterDriverInfo.PrinterName + ") to the list");
                            printerDriverInfoList.Add(pdi.PrinterDriverInfo);
                        }
                        else
                        {
                            logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has an unknown Port");
                            logger.Info("** Not adding new Printer(" + pdi.PrinterDriverInfo.PrinterName + ") to the list");
                        }
                    }
                    // Unchanged
                    else if (pdi.EventType == PrinterDriverInfoRegistryStatusType.Unchanged)
                    {
                        logger.Info("** PrinterDriverInfo for (" + pdi.PrinterDriverInfo.PrinterName + ") is unchanged in the registry");

                        string DestinationName;
                        // Backup previous port type and port information                        
                        PrinterPortType oldPrinterPortType = (PrinterPortType)pdi.PrinterDriverInfo.Type;
                        PortInfo oldPortInfo = pdi.PrinterDriverInfo.Port;
                        PortInfo newPortInfo = null;

                        // Get the current Printer Port type from the registry
                        PrinterPortType printerPortType = PrinterDriverInfoUpdater.GetPrinterPortType(pdi.PrinterDriverInfo.PrinterRegistryKeyName, out DestinationName);

                        // If Printer Port Type is either TCP/IP or WSD or IPP/IPPS
                        if ((printerPortType == PrinterPortType.TCP_IP) || (printerPortType == PrinterPortType.WSD) || (printerPortType == PrinterPortType.IPP_IPPS))
                        {
                            // Get the IP address from the port
                            string ipAddress = "";

                            if (printerPortType == PrinterPortType.TCP_IP)
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has a TCP/IP Port : " + DestinationName);
                                ipAddress = PrinterDriverInfoUpdater.GetPortAddress(DestinationName);
                            }
                            else if (printerPortType == PrinterPortType.WSD)
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has a WSD Port : " + DestinationName);
                                ipAddress = PrinterDriverInfoUpdater.GetWSDPortAddress(DestinationName);
                            }
                            else if (printerPortType == PrinterPortType.IPP_IPPS)
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has a IPP/IPPS Port : " + DestinationName);
                                ipAddress = PrinterDriverInfoUpdater.GetIPPIPPSPortAddress(DestinationName);
                            }

                            // An unchanged printer whose address can no longer be resolved is
                            // dropped from the list. Its old port is then handled by the
                            // unsubscribe step below.
                            if ((ipAddress == "") || (ipAddress == String.Empty))
                            {
                                logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has an empty IP Address");
                                logger.Info("** Removing Printer(" + pdi.PrinterDriverInfo.PrinterName + ") from the list");
                                printerDriverInfoList.Remove(pdi.PrinterDriverInfo);
                            }
                            else
                            {
                                // Check if there is a PortInfo with the same ipAddress.
                                newPortInfo = GetPrinterDriverPortByAddress(ipAddress);

                                // If the PortInfo is not found, then create one                            
                                if (newPortInfo == null)
                                {
                                    newPortInfo = new PortInfo();
                                    newPortInfo.Address = ipAddress;

                                    // Try to get Serial Device ID from the port
                                    newPortInfo.SerialID = PrinterDriverInfoUpdater.GetSerialID(ipAddress);

                                    logger.Info("** Created new Port with IPAddress " + ipAddress + ", SerialID : " + newPortInfo.SerialID);
                                    subscribedPortList.Add(newPortInfo);

                                    // Subscribe to the Port
                                    SubscribePortToJobStatusEvents(newPortInfo);
                                }
                                else
                                {
                                    // If the PortInfo is found, use the existing port
                                    logger.Info("** Retrieved existing Port with IPAddress of " + ipAddress);
                                }

                                // Updates PrinterDriverInfo if Port has been changed.                                
                                pdi.PrinterDriverInfo.Type = (int)printerPortType;
                                pdi.PrinterDriverInfo.Port = newPortInfo;
                            }
                        }
                        // If Printer Port Type is USB, then simply update PrinterDriverInfo.
                        else if (printerPortType == PrinterPortType.USB)
                        {
                            // Update new PrinterDriverInfo with USB port and corresponding port
                            pdi.PrinterDriverInfo.Type = (int)printerPortType;
                            pdi.PrinterDriverInfo.Port = null;
                        }
                        else
                        {
                            logger.Info("** Printer(" + pdi.PrinterDriverInfo.PrinterName + ") has an unknown Port");
                            logger.Info("** Removing Printer(" + pdi.PrinterDriverInfo.PrinterName + ") from the list");
                            printerDriverInfoList.Remove(pdi.PrinterDriverInfo);
                        }

                        // By this point this entry either points at the new port, has a null Port
                        // (USB), or has been removed from the list, so
                        // IsOtherPrinterDriverInfoUsingPort below only sees other printers still
                        // on the old address. An address that did not change is skipped, so
                        // nothing is unsubscribed.
                        if (oldPrinterPortType == PrinterPortType.TCP_IP || oldPrinterPortType == PrinterPortType.WSD || oldPrinterPortType == PrinterPortType.IPP_IPPS)
                        {
                            // Previous Port Type was Network Type.
                            if (newPortInfo != null)
                            {
                                // When oldPrinterPortType is a network type, oldPortInfo is the
                                // entry's port from the previous pass, so the address comparison
                                // can run here.
                                if (newPortInfo.Address != oldPortInfo.Address)
                                {
                                    logger.Info("** New Port is a Network Port but not the same as the Old Port. Unsubscribe old Network Port from JobStatus events");

                                    if (!IsOtherPrinterDriverInfoUsingPort(oldPortInfo))
                                    {
                                        UnsubscribePortFromJobStatusEvents(oldPortInfo);
                                    }
                                    else
                                    {
                                        logger.Info("** Port Address : " + oldPortInfo.Address + " still have other PrinterDriverInfo referencing it. Not unsubscribing");
                                    }
                                }
                            }
                            else
                            {
                                // New Port is not a network Port.
                                logger.Info("** New Port is now USB type. Unsubscribe old network Port from JobStatus events");

                                if (!IsOtherPrinterDriverInfoUsingPort(oldPortInfo))
                                {
                                    UnsubscribePortFromJobStatusEvents(oldPortInfo);
                                }
                                else
                                {
                                    logger.Info("** Port Address : " + oldPortInfo.Address + " still have other PrinterDriverInfo referencing it. Not unsubscribing");
                                }
                            }
                        }
                    }
                    // It is deleted after all
                    else if (pdi.EventType == PrinterDriverInfoRegistryStatusType.Deleted)
                    {
                        logger.Info("** PrinterDriverInfo for (" + pdi.PrinterDriverInfo.PrinterName + ") is deleted from the registry");

                        // First, remove it from the list               
                        printerDriverInfoList.Remove(pdi.PrinterDriverInfo);

                        // Get the port of the old PrinterDriverInfo
                        PortInfo oldPortInfo = pdi.PrinterDriverInfo.Port;
                        PrinterPortType oldPrinterPortType = (PrinterPortType)pdi.PrinterDriverInfo.Type;

                        if (oldPrinterPortType == PrinterPortType.TCP_IP || oldPrinterPortType == PrinterPortType.WSD || oldPrinterPortType == PrinterPortType.IPP_IPPS)
                        {
                            logger.Info("** Unsubscribe old Network Port from JobStatus events");

                            // Network Port
                            // Then, checks whether other PrinterDriverInfo is using the same port
                            if (!IsOtherPrinterDriverInfoUsingPort(oldPortInfo))
                            {
                                UnsubscribePortFromJobStatusEvents(oldPortInfo);
                            }
                            else
                            {
                                logger.Info("** Port Address : " + oldPortInfo.Address + " still have other PrinterDriverInfo referencing it. Not unsubscribing");
                            }
                        }
                    }

                    logger.Info("------------------");
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
            }
        }


        /// <summary>
        /// Update the printer driver info list
        /// One or more printer driver info may get added or deleted depending on the new content in the registry
        /// </summary>
        public void UpdatePrinterDriverInfoList()
        {
            // Search for printer which has JALROVIK 
            SearchAllPrinterDriverInfo();
        }


        /// <summary>
        /// Check if any of other PrinterDriverInfo is also using the given port
        /// </summary>
        private bool IsOtherPrinterDriverInfoUsingPort(PortInfo portInfo)
        {
            // Matches by address, not reference, so two PortInfo objects with the same address
            // count as the same port.
            foreach (PrinterDriverInfo pdi in printerDriverInfoList)
            {
                // If the Port info has PortInfo.Address same as the given one,it is using the given Port.
                if (pdi.Port != null && pdi.Port.Address == portInfo.Address)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Retrieve PortInfo from list of PrinterDriverInfo which has PortInfo.Address same as the given one
        /// </summary>
        private PortInfo GetPrinterDriverPortByAddress(string ipaddress)
        {
            foreach (PrinterDriverInfo pdi in printerDriverInfoList)
            {
                // If the Port info has PortInfo.Address same as the given one, return it
                if (pdi.Port != null && pdi.Port.Address == ipaddress)
                {
                    return pdi.Port;
                }
            }

            // If PrinterDriverInfo is not found, return null
            return null;
        }


        /// <summary>
        /// This API is used to update the list of PrinterDriverInfo and Subscribed Port
        /// </summary>
        public void SearchAllPrinterDriverInfo()
        {
            logger.Info("******** Preparing to update PrinterDriverInfo list....");

            // Lock order is printerDriverInfoList, then subscribedPortList. Any other code that
            // takes both must use the same order, or the two can deadlock.
            lock (printerDriverInfoList)
            {
                lock (subscribedPortList)
                {
                    // Refresh PrinterPort Type list
                    logger.Info("******** Updating Printer Port Type list....");
                    // Both enumerations are refreshed before the list is rebuilt, inside the same
                    // locks.
                    PortUtil.RefreshPrinterPortTypeEnumeration();

                    // Refresh WSD Device list
                    logger.Info("******** Updating WSD Print Device list....");
                    FunctionDiscoveryUtil.RefreshWSDPrintDeviceEnumeration();

                    // Update printer driver info list
                    logger.Info("******** Updating PrinterDriverInfo list....");
                    SetPrinterDriverInfoList();

                    LogPrinterDriverInfoList();
                }
            }

            logger.Info("******** Finished updating PrinterDriverInfo list!");
        }


        private void LogPrinterDriverInfoList()
        {
        }


        private void LogSubscribedPortInfoList()
        {
        }


        /// <summary>
        /// Returns the PrinterDriverInfo which has printer name matching the given one
        /// </summary>
        public PrinterDriverInfo GetPrinterDriverInfoByPrinterName(string printerName)
        {
            // Returns the first match. Names are treated as unique by the registry diff.
            foreach (PrinterDriverInfo pdi in printerDriverInfoList)
            {
                if (pdi.PrinterName == printerName)
                {
                    return pdi;
                }
            }

            return null;
        }


        /// <summary>
        /// Returns the list of PrinterDriverInfo which has a PortInfo with SerialID same as the given one
        /// </summary>
        public List<PrinterDriverInfo> GetPrinterDriverInfoBySerialID(string serialID)
        {
            // Several printers may share one port and so one serial ID, hence a list. It is empty,
            // never null, when nothing matches.
            List<PrinterDriverInfo> pdiList = new List<PrinterDriverInfo>();

            foreach (PrinterDriverInfo pdi in printerDriverInfoList)
            {
                if (pdi.Port != null && pdi.Port.SerialID == serialID)
                {
                    pdiList.Add(pdi);
                }
            }

            return pdiList;
        }

        /// <summary>
        /// Returns the list of PrinterDriverInfo which has a PortInfo with Address same as the given one
        /// </summary>
        public List<PrinterDriverInfo> GetPrinterDriverInfoByAddress(string ipAddress)
        {
            // Same as GetPrinterDriverInfoBySerialID but matched on address. Entries with a null
            // Port (USB) are never returned.
            List<PrinterDriverInfo> pdiList = new List<PrinterDriverInfo>();

            foreach (PrinterDriverInfo pdi in printerDriverInfoList)
            {
                if (pdi.Port != null && pdi.Port.Address == ipAddress)
                {
                    pdiList.Add(pdi);
                }
            }

            return pdiList;
        }


        /// <summary>
        /// Called when a PrintDevice has awoke.
        /// TCP/IP Port's serial ID will be set for the port and subscribe to job status from the device
        /// </summary>
        public void OnDeviceDiscovery(DeviceUniqueInfo deviceUniqueInfo)
        {
            string ipAddress = deviceUniqueInfo.Address;
            string serialID = deviceUniqueInfo.SerialID;

            logger.Info("** Device wakes up in IPAddress " + ipAddress + " with SerialID " + serialID);

            // Find the PortInfo which has this IP Address
            // Update with new Serial ID
            // Subscribe
            PortInfo portInfo = GetPrinterDriverPortByAddress(ipAddress);
            // Only addresses already used by a known printer are updated. A device at an unknown
            // address is ignored rather than added.
            if (portInfo != null)
            {
                portInfo.SerialID = serialID;
                SubscribePortToJobStatusEvents(portInfo);
            }
            else
            {
                logger.Info("** No Port with Address " + ipAddress + " found in the list. No subscription needed.");
            }
        }


        /// <summary>
        /// Subscribe to JobStatus event from a device
        /// </summary>
        private void SubscribePortToJobStatusEvents(PortInfo portInfo)
        {
            logger.Info("**>> SubscribePortToJobStatusEvents");

            if (portInfo != null)
            {
                try
                {
                    // Cleared first, so an exception or a failed resubscribe leaves the port
                    // marked unsubscribed. CheckPortInfo uses that flag to retry later.
                    portInfo.IsSubscribed = false;

                    logger.Info("** Checking existing subscription to Port with Address : " + portInfo.Address + " and MessageID : " + portInfo.MessageID);
                    // An existing subscription is reused by MessageID. Only a newly created one
                    // writes its MessageID back to the port.
                    Subscription subscription = SubscriptionManager.GetInstance().GetSubscription(portInfo.MessageID);

                    if (subscription == null)
                    {
                        logger.Info("** No existing subscription. Creating new subscription for Address : " + portInfo.Address);
                        subscription = SubscriptionManager.GetInstance().CreateSubscription(EventingType.JOB_STATUS, portInfo.Address, "9090");
                        portInfo.MessageID = subscription.MessageID;
                        logger.Info("** New Subscription MessageID : " + portInfo.MessageID);
                    }
                    else
                    {
                        logger.Info("** Existing subscription found for Address : " + portInfo.Address + " with MessageID : " + portInfo.MessageID);
                    }

                    // Check if the subscription is still valid
                    var status = subscription.GetStatus();

                    // A null Expires is treated as an expired subscription, which is then
                    // resubscribed for Print, Store and PrintedPages events. Any other value
                    // counts as active.
                    if (status.Expires == null)
                    {
                        logger.Info("** Subscription expired. MessageID : " + portInfo.MessageID);
                        // re-subscribes.
                        JobStatusSubscriptionInfo subscriptionInfo = (JobStatusSubscriptionInfo) subscription.GetSubscriptionInfo();					
                        subscriptionInfo.Expires = ""; 

                        // Update Eventing Type
                        subscriptionInfo.Print = true;
                        subscriptionInfo.Store = true;
                        subscriptionInfo.PrintedPages = true;

                        logger.Info("** Resubscribing....");
                        if (subscription.Subscribe(JobStatusListener.GetInstance().GetEventSinkEndPoint()))
                        {
                            portInfo.IsSubscribed = true;
                        }
                    }
                    else
                    {
                        portInfo.IsSubscribed = true;
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.Message);
                }
            }

            logger.Info("**<< SubscribePortToJobStatusEvents");
        }


        /// <summary>
        /// Unsubscribe from a device
        /// </summary>
        private void UnsubscribePortFromJobStatusEvents(PortInfo portInfo)
        {
            if (portInfo != null)
            {                
                logger.Info("** Unsubscribing Port from JobStatus events. Port IP Address : " + portInfo.Address + " with Message ID : " + portInfo.MessageID);

                // Remove subscription
                Subscription subscription = SubscriptionManager.GetInstance().GetSubscription(portInfo.MessageID);
                if (subscription != null)
                {
                    subscription.Unsubscribe();
                }
            }            
        }


        /// <summary>
        /// Reessubscribe all port in printerDriverInfoList
        /// </summary>
        public void ResubscribeAllPortsToJobStatusEvents()
        {
            foreach (PrinterDriverInfo pdi in printerDriverInfoList)
            {
                // Ports shared by several printers are subscribed once per printer. Repeat calls
                // find the existing subscription by MessageID.
                if (pdi.Port != null)
                {
                    SubscribePortToJobStatusEvents(pdi.Port);
                }
                else
                {
                    logger.Info("** PortInfo is null");
                }
            }
        }


        /// <summary>
        /// Unsubscribe all port in printerDriverInfoList
        /// </summary>
        public void UnsubscribeAllPortsFromJobStatusEvents()
        {
            // Iterate over a copy, because removing from printerDriverInfoList inside its own
            // foreach would throw InvalidOperationException.
            List<PrinterDriverInfo> tempPrinterDriverList = new List<PrinterDriverInfo>();

            foreach (PrinterDriverInfo pdi in printerDriverInfoList)
            {
                tempPrinterDriverList.Add(pdi);
            }

            foreach (PrinterDriverInfo pdi in tempPrinterDriverList)
            {
                // Each entry is removed before the shared-port check so that it does not count
                // itself. With two entries on the same address, the first removal finds the other
                // still using it and keeps the subscription; the second removal unsubscribes.
                printerDriverInfoList.Remove(pdi);

                // Unsubcribe the port of this printer driver
                if (pdi.Port != null)
                {
                    // Checks whether other PrinterDriverInfo is using the same port
                    if (IsOtherPrinterDriverInfoUsingPort(pdi.Port) == false)
                    {
                        UnsubscribePortFromJobStatusEvents(pdi.Port);
                    }
                }
            }
        }


        /// <summary>
        /// Checks port information whether printer driver has
        /// </summary>
        public void CheckPortInfo(String printerName)
        {
            logger.Debug("ENTER >>> PrinterDriverInfoManager::CheckPortInfo()");
            try
            {
                PrinterDriverInfoManager listMgr = PrinterDriverInfoManager.GetInstance();
                PrinterDriverInfo pdi = listMgr.GetPrinterDriverInfoByPrinterName(printerName);
                if (pdi != null)
                {
                    // Checks only network port type
                    if ((pdi.Type != (int)PrinterPortType.USB) && (pdi.Type != (int)PrinterPortType.Unknown))
                    {
                        // Find a port by ip address
                        PortInfo portInfo = GetPrinterDriverPortByAddress(pdi.Port.Address);
                        if (portInfo != null)
                        {
                            // Short-circuit: when the serial ID check fails, the subscription
                            // check is skipped. A refresh is attempted only when either fails, and
                            // it is applied only if the device returns a non-empty serial.
                            if (!CheckSerialID(printerName) || !CheckSubscriptionStatus(printerName))
                            {
                                logger.Info("PortInfo serial ID was null or subscription invalid!");
                                String serialID = GetSerialID(portInfo);
                                if (!String.IsNullOrEmpty(serialID))
                                {
                                    // Retrieve serial id again and subscribe again
                                    portInfo.SerialID = serialID;
                                    SubscribePortToJobStatusEvents(portInfo);
                                    logger.Info("PortInfo serial ID and subscription updated");
                                }
                            }                         
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to check port info");
                logger.Error(e);
            }
            logger.Debug("LEAVE <<< PrinterDriverInfoManager::CheckPortInfo()");
        }


        /// <summary>
        /// Checks serial ID value of port
        /// </summary>
        private bool CheckSerialID(String printerName)
        {
            logger.Debug("ENTER >>> PrinterDriverInfoManager::checkSerialID()");
            bool ret = false;
            PrinterDriverInfo pdi = PrinterDriverInfoManager.GetInstance().GetPrinterDriverInfoByPrinterName(printerName);
            if (pdi != null)
            {
                if (pdi.Port.SerialID.Length > 0)
                {
                    ret = true;
                }
            }
            logger.Debug("LEAVE <<< PrinterDriverInfoManager::checkSerialID() : ret = " + ret);
            return ret;
        }


        /// <summary>
        /// Checks subscription status of port
        /// </summary>
        private bool CheckSubscriptionStatus(String printerName)
        {
            logger.Debug("ENTER >>> PrinterDriverInfoManager::checkSubscriptionStatus()");
            bool ret = false;
            PrinterDriverInfo pdi = PrinterDriverInfoManager.GetInstance().GetPrinterDriverInfoByPrinterName(printerName);
            if (pdi != null)
            {
                if (pdi.Port.IsSubscribed)
                {
                    ret = true;
                }
            }
            logger.Debug("LEAVE <<< PrinterDriverInfoManager::checkSubscriptionStatus() : ret = " + ret);
            return ret;
        }


        /// <summary>
        /// Gets serial ID value of port
        /// </summary>
        private String GetSerialID(PortInfo portInfo)
        {
            logger.Debug("ENTER >>> PrinterDriverInfoManager::GetSerialID()");
            // Stays null when the device call throws or returns no information, so callers must
            // check for null or empty.
            String serialID = null;
            if (portInfo != null)
            {
                DeviceInfoController deviceInfoController = new DeviceInfoController(portInfo.Address);
                try
                {
                    get_device_identification_informationResponse deviceInfoResponse = deviceInfoController.GetDeviceIdentificationInformation();
                    LogManager.GetLogger(typeof(DeviceDiscoveryListener)).Info(deviceInfoResponse);

                    if (deviceInfoResponse.information != null)
                    {
                        // Save Serial ID 
                        serialID = deviceInfoResponse.information.unique_information.serial_number;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(DeviceDiscoveryListener)).Error(ex);
                }
                finally
                {
                    // The controller is disposed whether or not the request succeeded.
                    deviceInfoController.Dispose();
                    deviceInfoController = null;
                }
            }
            logger.Debug("LEAVE <<< PrinterDriverInfoManager::GetSerialID() : serialID = " + serialID);
            return serialID;
        }
    }
}
