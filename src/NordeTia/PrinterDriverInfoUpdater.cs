/*
 * Reads the Windows print registry to find installed printers, their ports and the status monitor
 * file name a driver declares, and turns a port into a network address for device queries. Every
 * method is static and no state is shared between them. The out value of
 * IsPrinterDriverNordeTiaSupported is the file name that IsStatusMonitorNordeTiaSupported looks
 * for in the driver folder. GetPrinterPortType returns a port name that is resolved by the method
 * for its type: Standard TCP/IP ports through the port monitor's registry key and DNS, Internet
 * ports from their URL, and WSD ports through function discovery. Most failures are logged and
 * returned as empty strings, null, false or Unknown rather than thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using log4net;
using System.Diagnostics;
using NordeTia.FunctionDiscoveryNet;
using System.Collections.Generic;

namespace NordeTia
{
    /// <summary>
    /// This class checks registry for printer driver info
    /// </summary>
    public class PrinterDriverInfoUpdater
    {
        /// <summary>
        /// Find the StatusMonitor process depending on OS architechture
        /// </summary>
        /// <returns></returns>
        static String GetStatusMonitorPath()
        {
            // The machine-scope variable is read, not this process's own environment. AMD64 and
            // ARM64 each get their own driver folder, and any other value, including a missing
            // one, falls to w32x86. Each path ends with a backslash so that a bare file name can
            // be appended directly.
            if ("AMD64".Equals(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine)))
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("StatusMonitor process (" + Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine) + ")");
                return Environment.SystemDirectory + "\\spool\\drivers\\x64\\3\\";
            }
            else if ("ARM64".Equals(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine)))
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("StatusMonitor process (" + Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine) + ")");
                return Environment.SystemDirectory + "\\spool\\drivers\\ARM64\\3\\";
            }
            else
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("StatusMonitor process (" + Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine) + ")");
                return Environment.SystemDirectory + "\\spool\\drivers\\w32x86\\3\\";
            }
        }

        /// <summary>
        /// Checks if StatusMonitor is valid and supports NordeTia
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsStatusMonitorNordeTiaSupported(String fileName)
        {
            // An empty or null name means the driver declared no status monitor, so there is
            // nothing to look up.
            if (fileName == String.Empty || fileName == null)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("GARTEDORStatusMonitor value is null or empty");
                return false;
            }

            // The name is joined straight onto the architecture-specific driver folder, so it must
            // be a bare file name relative to that folder.
            string statusMonitorExecutable = GetStatusMonitorPath() + fileName;
            if (!File.Exists(statusMonitorExecutable))
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("StatusMonitor executable (" + statusMonitorExecutable + ") does not exist");
                return false;
            }

            FileVersionInfo version = FileVersionInfo.GetVersionInfo(statusMonitorExecutable);
            LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("StatusMonitor version : " + version.FileVersion);

            // A missing FileVersion becomes an empty string, which splits into one empty part. The
            // loop then sets nothing, majorVersion stays 0 and the result is false. Both comma and
            // dot separators are accepted.
            String[] values = (version.FileVersion ?? String.Empty).Split(new Char[] { ',', '.' });
            double majorVersion = 0.0;

            try
            {
                foreach (String str in values)
                {
                    if (str != String.Empty)
                    {
                        majorVersion = (values.Length > 0 ? (values[0] != "" ? Convert.ToDouble(str.Trim()) : 0.0) : 0.0);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error("Exception encountered while converting StatusMonitor fileversion to double");
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error(ex.ToString());
                return false;
            }

            // Only the major number is compared, so 5 and any later major version pass whatever
            // the minor parts are.
            if (majorVersion >= 5)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("StatusMonitor version supports NordeTia");
                return true;
            }

            LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("StatusMonitor version does not support NordeTia");
            return false;
        }

        /// <summary>
        /// This will check in the registry if this Printer Driver has a key GARTEDORStatusMonitor that indicates it supports NordeTia
        /// </summary>
        /// <param name="printerRegistryKeyName"></param>
        /// <returns></returns>
        public static bool IsPrinterDriverNordeTiaSupported(String printerRegistryKeyName, out String kdsstatusmonitor)
        {
            // The key stays null until it is opened, so the finally block closes it only when
            // OpenSubKey returned a key.
            RegistryKey regKey = null;

            //Supports NordeTia
            try
            {
                // printerRegistryKeyName is a subkey name under Print\Printers, the same form used
                // as keys by GetAllInstalledPrinters. A missing key or value falls through to the
                // unsupported result.
                regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Print\\Printers\\" + printerRegistryKeyName + "\\PrinterDriverData");
                if (regKey != null)
                {
                    object result = regKey.GetValue("GARTEDORStatusMonitor");
                    if (result != null)
                    {
                        // The value is cast to String, so a non-string registry value throws
                        // InvalidCastException, is logged by the catch and ends as unsupported.
                        kdsstatusmonitor = (String)result;
                        LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("Supports NordeTia with GARTEDORStatusMonitor value : " + kdsstatusmonitor);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error(ex.ToString());
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            //Dont Support NordeTia
            kdsstatusmonitor = "";
            // Every path that does not return true, including a caught exception, ends here with
            // the out value set to an empty string.
            LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("Does not support NordeTia");
            return false;
        }

        /// <summary>
        /// Returns a Dictionary of ("Printer Registry Key Name", "Printer Name") if installed printers are found
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, String> GetAllInstalledPrinters()
        {
            // The key is opened before the try, and the finally closes it on every return from
            // inside the try, including the early null return.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Print\\Printers");

            try
            {
                if (regKey == null)
                {
                    LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error("Printer Registry key SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Print\\Printers was not found!");
                    return null;
                }

                // Subkey names are unique under one key, so Add never meets a duplicate. Each name
                // maps to that printer's Name value, which is null when the value is absent.
                String[] subNames = regKey.GetSubKeyNames();
                if (subNames.Length > 0)
                {
                    Dictionary<String, String> installedPrinterRegistryNames = new Dictionary<String, String>();
                    foreach (String printerRegistryKeyName in subNames)
                    {
                        // If a subkey cannot be opened, the failure lands in the catch and the
                        // whole method returns null, not a partial dictionary.
                        using (RegistryKey printerKey = regKey.OpenSubKey(printerRegistryKeyName))
                        {
                            String printerName = (String)printerKey.GetValue("Name");
                            installedPrinterRegistryNames.Add(printerRegistryKeyName, printerName);
                        }
                    }

                    return installedPrinterRegistryNames;
                }

                // An existing key with no subkeys also yields null, so callers get null alike for
                // none found, a missing key and errors.
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("No installed printers found!");
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error(ex.ToString());
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            return null;
        }

        /// <summary>
        /// This method resolve the hostname or an IP address
        /// Priority: IPv4 - IPv6 - Hostname
        /// </summary>
        /// <param name="hostname"></param>
        /// <returns></returns>
        private static string ResolveHostnameToIpAddress(string hostname)
        {
            // The two prefixes exclude IPv4 and IPv6 link-local addresses. "?" marks that no
            // address has been picked yet.
            string ipLinkLocal = "169.254";
            string ipv6LinkLocal = "fe80::";
            string ipAddress = "?";

            LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("ResolveHostnameToIpAddress() :: Hostname : " + hostname);

            try
            {
                // The first pass takes the first IPv4 address in the DNS answer's order that is
                // neither loopback nor in 169.254.
                IPHostEntry host = Dns.GetHostEntry(hostname);
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip) && !ip.ToString().StartsWith(ipLinkLocal))
                    {
                        ipAddress = ip.ToString();
                        break;
                    }
                }

                // IPv6 is tried only when no IPv4 address qualified, and it skips loopback and
                // fe80:: addresses.
                if (ipAddress == "?")
                {
                    foreach (IPAddress ip in host.AddressList)
                    {
                        if (ip.AddressFamily == AddressFamily.InterNetworkV6 && !IPAddress.IsLoopback(ip) && !ip.ToString().StartsWith(ipv6LinkLocal))
                        {
                            // Any scope suffix after '%' is cut off and the address is bracketed
                            // so that it can sit in a URL. Example: 2001:db8::5 becomes
                            // [2001:db8::5].
                            string[] ipStripScope = ip.ToString().Split(new char[] { '%' });
                            ipAddress = "[" + ipStripScope[0] + "]";
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error("ResolveHostnameToIpAddress() :: ERROR : cannot get host address. Exception : " + ex.Message);
            }

            // On a DNS failure, or when no address qualifies, the host name is returned unchanged.
            // The result is therefore never empty unless the input was.
            if (ipAddress == "?")
            {
                ipAddress = hostname;
            }

            LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("ResolveHostnameToIpAddress() :: Resolved IP Address = " + ipAddress);
            return ipAddress;
        }

        /// <summary>
        /// This method retrieves one port's IpAddress or HostName and return it, this is for STM Port
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public static string GetPortAddress(string portName)
        {
            RegistryKey regKey = null;

            try
            {
                // portName is used as a subkey of the Standard TCP/IP Port monitor's Ports key.
                // Without such a subkey the method returns an empty string.
                regKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Print\\Monitors\\Standard TCP/IP Port\\Ports\\" + portName);
                if (regKey != null)
                {
                    Object ipResult = regKey.GetValue("IPAddress");
                    Object hostnameResult = regKey.GetValue("HostName");
                    String ipAddress = "";

                    // Convert.ToString maps a missing value to an empty string. IPAddress is
                    // therefore used when non-empty, else HostName, else empty. Example: IPAddress
                    // "" with HostName "prn-3" yields "prn-3".
                    if (ipResult != null || hostnameResult != null)
                    {
                        //prioritize the IPAddress first
                        ipAddress = (Convert.ToString(ipResult) == String.Empty) ? (Convert.ToString(hostnameResult) == String.Empty ? "" : hostnameResult.ToString()) : ipResult.ToString();
                    }

                    IPAddress ip;
                    // A literal IPv4 or IPv6 address is returned as it is. Any other non-empty
                    // text is treated as a host name and resolved, which may still return the name
                    // itself.
                    bool isIp = IPAddress.TryParse(ipAddress, out ip);
                    if (!isIp && ipAddress != String.Empty)
                    {
                        ipAddress = ResolveHostnameToIpAddress(ipAddress);
                    }

                    return ipAddress;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error(ex.ToString());
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            // Reached when the port subkey is missing or an exception was logged.
            return "";
        }

        /// <summary>
        /// This method retrieves one WSD port's IpAddress and return it
        /// </summary>
        /// <param name="wsdPortName"></param>
        /// <returns></returns>
        public static string GetWSDPortAddress(string wsdPortName)
        {
            // The full set of WSD print devices is fetched on every call and looked up by port
            // name. A port not among them yields an empty string.
            Dictionary<String, WSDPrintDeviceProperty> wsdPrintDevices = FunctionDiscoveryUtil.GetAllWSDPrintDevices();
            if (wsdPrintDevices.ContainsKey(wsdPortName))
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("WSD IP Address : " + wsdPrintDevices[wsdPortName].IpAddress);
                return wsdPrintDevices[wsdPortName].IpAddress;
            }

            return "";
        }

        /// <summary>
        /// This method retrieves one Internet Port's IpAddress and return it
        /// </summary>
        /// <param name="ippippsPortName"></param>
        /// <returns></returns>
        public static string GetIPPIPPSPortAddress(string ippippsPortName)
        {
            String hostname = "";
            String[] internetPortAddress = ippippsPortName.Split(new Char[] { '/' });
            if (internetPortAddress.Length > 2)
            {
                String[] hostAndPort = internetPortAddress[2].Split(new Char[] { ':' });
                if (hostAndPort.Length > 1)
                {
                    hostname = hostAndPort[0];
                }
                else
                {
                    hostname = internetPortAddress[2];
                }
            }

            LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("Internet Port hostname : " + hostname);

            String ipAddress = "";
            // The first IPv4 address wins and ends the loop. Otherwise the first non-IPv4 address
            // seen is kept, bracketed and without its scope. A resolution failure is logged and
            // the result stays empty.
            try
            {
                // An empty host name would resolve to the local machine's addresses; IPv4 first, else a bracketed IPv6 address
                foreach (IPAddress ip in (hostname == String.Empty ? new IPAddress[0] : Dns.GetHostAddresses(hostname)))
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipAddress = ip.ToString();
                        break;
                    }
                    else if (ipAddress == "")
                    {
                        ipAddress = "[" + ip.ToString().Split(new char[] { '%' })[0] + "]";
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error("Host " + hostname + ", IPAddress cannot be resolved" + ex.ToString());
            }

            return ipAddress;
        }

        /// <summary>
        /// This checks the user StatusMonitor configuration to get Popup setting, if it is enabled, the user will be notified of device alerts
        /// </summary>
        /// <param name="printerRegistryKeyName"></param>
        /// <returns></returns>
        public static bool GetUserPrinterPopupValue(String sid, String printerRegistryKeyName)
        {
            RegistryKey regKey = null;

            try
            {
                // The path lies in the hive of the user named by sid, so the method reads that
                // user's per-printer status monitor settings.
                regKey = Registry.Users.OpenSubKey(sid + "\\Software\\Jalrovik Document Solutions\\" + printerRegistryKeyName + "\\StatusMonitor");
                if (regKey != null)
                {
                    Object popupResult = regKey.GetValue("popup");
                    if (popupResult != null)
                    {
                        // A value that is not a DWORD makes this cast throw; the catch logs it and
                        // the method returns false.
                        int popup = (int)popupResult;
                        LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Info("Popup value : " + popup.ToString());

                        // A positive value means enabled; zero or a negative value turns popups
                        // off.
                        if (popup > 0)
                        {
                            return true;
                        }

                        LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("Popup value is out of range");
                        return false;
                    }
                    else
                    {
                        LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("Popup registry is not configured");
                        // A missing value, like a missing key below, counts as enabled, so popups
                        // default to on for a user with no saved setting.
                        return true;
                    }
                }
                else
                {
                    LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Warn("User StatusMonitor RegKey is not configured");
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error(ex.ToString());
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the port type of an installed printer and the name of its port (the Port value of the printer's registry key)
        /// </summary>
        /// <param name="printerRegistryKeyName"></param>
        /// <param name="portName"></param>
        /// <returns></returns>
        public static NordeTia.Common.PrinterPortType GetPrinterPortType(String printerRegistryKeyName, out String portName)
        {
            RegistryKey regKey = null;
            // The out value is set first, so it is empty on every path that finds no Port value.
            portName = "";

            try
            {
                regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Print\\Printers\\" + printerRegistryKeyName);
                if (regKey != null)
                {
                    Object portResult = regKey.GetValue("Port");
                    if (portResult != null)
                    {
                        portName = portResult.ToString();
                        // Classifying the port is left to PortUtil. The name is also passed back
                        // for the port-address method that matches the returned type.
                        return NordeTia.Common.PortUtil.GetPrinterPortType(portName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error(ex.ToString());
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            // A missing printer key, a missing Port value or a logged exception all give Unknown.
            return NordeTia.Common.PrinterPortType.Unknown;
        }

        /// <summary>
        /// Asks the device at the given address for its serial number, empty if the device does not answer
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static string GetSerialID(string ipAddress)
        {
            try
            {
                KDDeviceInformation.get_device_identification_informationResponse deviceInfoResponse;
                // The controller is disposed right after the single call, before the response is
                // read.
                using (DeviceInfoController deviceInfoController = new DeviceInfoController(ipAddress))
                    deviceInfoResponse = deviceInfoController.GetDeviceIdentificationInformation();
                // A null information section yields an empty string. A null unique_information
                // would throw and be caught, so it also ends as an empty string.
                if (deviceInfoResponse.information != null)
                {
                    return deviceInfoResponse.information.unique_information.serial_number;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(PrinterDriverInfoUpdater)).Error("Serial ID of " + ipAddress + " cannot be retrieved. " + ex.ToString());
            }

            return "";
        }
    }
}
