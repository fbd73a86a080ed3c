/*
 * Keeps an in-memory list of printer driver entries, seeded in the constructor with one entry, and
 * reacts to device discovery events whose address matches an entry's port address. For a match it
 * looks up a job status subscription by the message ID stored on the entry's port. If that
 * subscription exists and its status carries an Expires value, nothing more is done. Otherwise it
 * reuses the existing subscription or creates one for the address on port 9090, sets it to print
 * job status with a 3600 expiry, and subscribes it to the job status listener's sink. Init must be
 * called before any discovery event reaches this class.
 */
using System;
using System.Collections.Generic;

using log4net;

namespace NordeTia.ForDebug
{
    class PrinterDriverInfoManagerForDebug
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(PrinterDriverInfoManagerForDebug));
        // Single Object
        private static PrinterDriverInfoManagerForDebug m_instance = new PrinterDriverInfoManagerForDebug();

        /// <summary>
        /// Only entries in this list are matched by address; the constructor seeds it and nothing
        /// else in this class adds to it.
        /// </summary>
        private List<PrinterDriverInfo> printerDriverInfoList;

        /// <summary>
        /// Returns the instance built by the static initializer, so every caller shares the same
        /// list.
        /// </summary>
        public static PrinterDriverInfoManagerForDebug getInstance()
        {
            return m_instance;
        }

        private PrinterDriverInfoManagerForDebug()
        {
            printerDriverInfoList = new List<PrinterDriverInfo>();

            // Debug
            PrinterDriverInfo info1 = new PrinterDriverInfo();
            info1.Port.Address = "10.183.51.9";
            info1.PrinterName = "Jalrovik TASKalfa 5551ci(J) KX";
            printerDriverInfoList.Add(info1);
        }

        public void Init()
        {
           DeviceDiscoveryListener.GetInstance().Subscribe(new DeviceDiscoveryHandler(onDeviceDiscovery));
        }

        /// <summary>
        /// Returns the live list rather than a copy, so a caller that changes it changes what
        /// Exists and getPrinterInfo see.
        /// </summary>
        public List<PrinterDriverInfo> getAllPrinterDriverInfo()
        {
            return printerDriverInfoList;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive string match on the port address; returns the
        /// first match or null. onDeviceDiscovery calls it only after Exists found the same
        /// address.
        /// </summary>
        private PrinterDriverInfo getPrinterInfo(string address)
        {
            foreach (PrinterDriverInfo info in printerDriverInfoList)
            {
                if (info.Port.Address.Equals(address))
                {
                    return info;
                }
            }
            return null;
        }

        private void onDeviceDiscovery(DeviceUniqueInfo info)
        {
            logger.Info("---onDeviceDiscovery start---");    
            logger.Info("ipaddress = " + info.Address);
            logger.Info("serialID = " + info.SerialID);
            logger.Info("hostName = " + info.HostName);
            
            // Addresses not in the list are only logged; no subscription is touched.
            if (Exists(info.Address) == true)
            {
                try
                {
                    PrinterDriverInfo printerInfo = getPrinterInfo(info.Address);

                    Eventing.SubscriptionManager manager = Eventing.SubscriptionManager.GetInstance();
                    // The message ID saved on the port by an earlier discovery is the key that
                    // ties this entry to its subscription.
                    Eventing.Subscription subscription = manager.GetSubscription(printerInfo.Port.MessageID);
                    if (subscription != null)
                    {
                        RKiss.WSEventing.GetStatusResponse response = subscription.GetStatus();
                        // A non-null Expires is taken to mean the subscription is still active, so
                        // the handler returns without subscribing again.
                        if (response.Expires != null)
                        {
                            return;
                        }
                    }
                    else
                    {
                        subscription = Eventing.SubscriptionManager.GetInstance().CreateSubscription(Common.EventingType.JOB_STATUS,
                                                                                                     info.Address, "9090");
                    }

                    Eventing.JobStatusSubscriptionInfo subscriptionInfo = (Eventing.JobStatusSubscriptionInfo)subscription.GetSubscriptionInfo();
                    // Saving the message ID lets the next discovery of this address find the same
                    // subscription through GetSubscription.
                    printerInfo.Port.MessageID = subscription.MessageID;
                    subscriptionInfo.Expires = "3600";
                    subscriptionInfo.Print = true;

                    subscription.Subscribe(Eventing.JobStatusListener.GetInstance().GetEventSinkEndPoint());
                    logger.Info("GetStatus Job Status(print) to " + info.Address);
                }
                catch (Exception e)
                {
                    // Any failure in lookup, status query or subscribing is logged and not
                    // rethrown to the discovery listener.
                    logger.Error(e);
                }
            }
            logger.Info("---onDeviceDiscovery end---");    
        }

        private bool Exists(string address)
        {
            foreach (PrinterDriverInfo info in printerDriverInfoList)
            {
                if (info.Port.Address.Equals(address))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
