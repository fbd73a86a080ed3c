using System;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// Watches the printer driver registry keys (the installed printers and the Standard TCP/IP
    /// ports that PrinterDriverInfoUpdater reads). When something under them changes, the printer
    /// driver cache is updated and OnPrinterDriverInfoUpdateEvent is raised.
    /// The keys are read again at a fixed interval and compared with what was read before.
    /// </summary>
    public class PrinterDriverInfoListener
    {
        private const string PRINTERS_KEY = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Print\\Printers";
        private const string TCPIP_PORTS_KEY = "SYSTEM\\CurrentControlSet\\Control\\Print\\Monitors\\Standard TCP/IP Port\\Ports";
        private const int POLLING_INTERVAL = 5000; // Milliseconds

        private static PrinterDriverInfoListener singleton = new PrinterDriverInfoListener();
        public static PrinterDriverInfoListener Singleton { get { return singleton; } }

        private readonly ILog logger;
        private readonly object synchronizer;
        private Timer timer;
        private string printersSnapshot;
        private string portsSnapshot;

        /// <summary>
        /// Raised when the printer driver information in the registry has changed
        /// </summary>
        public event PrinterDriverInfoHandler OnPrinterDriverInfoUpdateEvent;

        private PrinterDriverInfoListener()
        {
            logger = LogManager.GetLogger(typeof(PrinterDriverInfoListener));
            synchronizer = new object();
            timer = null;
        }

        public void Start()
        {
            lock (synchronizer)
            {
                if (timer != null)
                {
                    return;
                }

                printersSnapshot = ReadKey(PRINTERS_KEY);
                portsSnapshot = ReadKey(TCPIP_PORTS_KEY);
                timer = new Timer(CheckRegistry, null, POLLING_INTERVAL, POLLING_INTERVAL);
            }
        }

        public void Stop()
        {
            lock (synchronizer)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private void CheckRegistry(object state)
        {
            string changedKey = null;

            lock (synchronizer)
            {
                if (timer == null)
                {
                    return;
                }

                try
                {
                    string printers = ReadKey(PRINTERS_KEY);
                    string ports = ReadKey(TCPIP_PORTS_KEY);

                    if (printers != printersSnapshot)
                    {
                        changedKey = "HKEY_LOCAL_MACHINE\\" + PRINTERS_KEY;
                    }
                    else if (ports != portsSnapshot)
                    {
                        changedKey = "HKEY_LOCAL_MACHINE\\" + TCPIP_PORTS_KEY;
                    }

                    printersSnapshot = printers;
                    portsSnapshot = ports;
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                }
            }

            if (changedKey != null)
            {
                logger.Info("Printer driver information changed under " + changedKey);
                try
                {
                    PrinterDriverManager.Singleton.UpdatePrinterDrivers();

                    PrinterDriverInfoHandler handler = OnPrinterDriverInfoUpdateEvent;
                    if (handler != null)
                    {
                        handler(this, changedKey);
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                }
            }
        }

        /// <summary>
        /// Reads the names and values of a registry key and of all its sub keys into one string.
        /// </summary>
        private static string ReadKey(string keyName)
        {
            StringBuilder sb = new StringBuilder();
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(keyName))
            {
                ReadKey(regKey, sb);
            }
            return sb.ToString();
        }

        private static void ReadKey(RegistryKey regKey, StringBuilder sb)
        {
            if (regKey == null)
            {
                return;
            }

            sb.Append('[').Append(regKey.Name).Append(']').Append('\n');
            foreach (string valueName in regKey.GetValueNames())
            {
                object value = regKey.GetValue(valueName);
                sb.Append(valueName).Append('=');
                if (value is Array)
                {
                    foreach (object item in (Array)value)
                    {
                        sb.Append(item).Append(',');
                    }
                }
                else
                {
                    sb.Append(value);
                }
                sb.Append('\n');
            }

            foreach (string subKeyName in regKey.GetSubKeyNames())
            {
                using (RegistryKey subKey = regKey.OpenSubKey(subKeyName))
                {
                    ReadKey(subKey, sb);
                }
            }
        }
    }
}
