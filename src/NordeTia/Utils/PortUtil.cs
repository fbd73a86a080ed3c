using System;
using System.Collections.Generic;
using System.Printing;
using System.Runtime.InteropServices;
using log4net;

namespace NordeTia.Common
{
    /// <summary>
    /// Printers and printer ports of the local spooler.
    /// The printers (PRINTER_INFO_2) and ports (PORT_INFO_2) are enumerated at each refresh
    /// and kept until the next one.
    /// </summary>
    public class PortUtil
    {
        /// <summary>
        /// Both flags together list local printers and printer connections; the same set is passed
        /// to both EnumPrinters calls below.
        /// </summary>
        private const uint PRINTER_ENUM_LOCAL = 0x00000002;
        private const uint PRINTER_ENUM_CONNECTIONS = 0x00000004;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        /// <summary>
        /// Field order and types must match the native PRINTER_INFO_2 layout, because entries are
        /// read from the buffer at a stride of Marshal.SizeOf of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }

        /// <summary>
        /// Field order and types must match the native PORT_INFO_2 layout, because entries are read
        /// at a stride of Marshal.SizeOf of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct PORT_INFO_2
        {
            public string pPortName;
            public string pMonitorName;
            public string pDescription;
            public uint fPortType;
            public uint Reserved;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool EnumPrinters(uint Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, out uint pcbNeeded, out uint pcReturned);

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool EnumPorts(string pName, uint Level, IntPtr pPorts, uint cbBuf, out uint pcbNeeded, out uint pcReturned);

        private static readonly ILog logger = LogManager.GetLogger(typeof(PortUtil));

        // Printer name -> port name, from the last PRINTER_INFO_2 enumeration
        private static Dictionary<string, string> printerPortNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // Port name -> port type, from the last PORT_INFO_2 enumeration
        private static Dictionary<string, PrinterPortType> printerPortTypes = new Dictionary<string, PrinterPortType>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Enumerates the printers and the ports again, so that the port names and port types are up to date.
        /// </summary>
        public static void RefreshPrinterPortTypeEnumeration()
        {
            // Each refresh swaps its own map under its own lock. A reader running between these
            // two calls can see new port names alongside old port types.
            RefreshPrinterInfo2Enumeration();
            RefreshPortInfo2Enumeration();
        }

        /// <summary>
        /// Enumerates the installed printers (PRINTER_INFO_2) and keeps the port name of each.
        /// </summary>
        public static void RefreshPrinterInfo2Enumeration()
        {
            Dictionary<string, string> portNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            uint needed, returned;

            // Sizing call: with no buffer and a size of 0 it only reports the bytes needed in
            // needed. Its result is not checked.
            EnumPrinters(PRINTER_ENUM_LOCAL | PRINTER_ENUM_CONNECTIONS, null, 2, IntPtr.Zero, 0, out needed, out returned);
            // Math.Max keeps the allocation at one byte or more when needed is 0, for example when
            // there are no printers.
            IntPtr buffer = Marshal.AllocHGlobal((int)Math.Max(needed, 1));
            try
            {
                // On failure the method returns before the swap below, so the map from the
                // previous refresh stays in place.
                if (!EnumPrinters(PRINTER_ENUM_LOCAL | PRINTER_ENUM_CONNECTIONS, null, 2, buffer, needed, out needed, out returned))
                {
                    logger.Error("EnumPrinters failed. Error code = " + Marshal.GetLastWin32Error());
                    return;
                }

                for (int i = 0; i < returned; i++)
                {
                    // Entries sit back to back, so entry i starts at buffer + i * SizeOf.
                    // PtrToStructure copies the strings into managed strings, so they remain valid
                    // after FreeHGlobal.
                    PRINTER_INFO_2 info = (PRINTER_INFO_2)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * Marshal.SizeOf(typeof(PRINTER_INFO_2))), typeof(PRINTER_INFO_2));
                    // A repeated printer name, compared ignoring case, overwrites the earlier
                    // entry, so the last one wins.
                    portNames[info.pPrinterName] = info.pPortName;
                    logger.Debug("Printer (" + info.pPrinterName + ") : Port (" + info.pPortName + "), Driver (" + info.pDriverName + ")");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            // The new map is built without the lock and copied in under it. A reader therefore
            // sees either the old contents or the new, never a half-filled map. Readers lock the
            // same object.
            lock (printerPortNames)
            {
                printerPortNames.Clear();
                foreach (KeyValuePair<string, string> portName in portNames)
                    printerPortNames.Add(portName.Key, portName.Value);
            }
        }

        /// <summary>
        /// Enumerates the printer ports (PORT_INFO_2) and keeps the type of each, told by its port monitor.
        /// </summary>
        public static void RefreshPortInfo2Enumeration()
        {
            Dictionary<string, PrinterPortType> portTypes = new Dictionary<string, PrinterPortType>(StringComparer.OrdinalIgnoreCase);
            uint needed, returned;

            // Sizing call, as for EnumPrinters. On failure of the second call the previous port
            // types are kept.
            EnumPorts(null, 2, IntPtr.Zero, 0, out needed, out returned);
            IntPtr buffer = Marshal.AllocHGlobal((int)Math.Max(needed, 1));
            try
            {
                if (!EnumPorts(null, 2, buffer, needed, out needed, out returned))
                {
                    logger.Error("EnumPorts failed. Error code = " + Marshal.GetLastWin32Error());
                    return;
                }

                for (int i = 0; i < returned; i++)
                {
                    PORT_INFO_2 info = (PORT_INFO_2)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * Marshal.SizeOf(typeof(PORT_INFO_2))), typeof(PORT_INFO_2));
                    PrinterPortType portType = PrinterPortType.Unknown;

                    // URL port names are checked first, so an http or https port is IPP_IPPS
                    // whatever its monitor. Monitor names must match exactly, including case, and
                    // anything else stays Unknown.
                    if (info.pPortName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || info.pPortName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                        portType = PrinterPortType.IPP_IPPS;
                    else if (info.pMonitorName == "Standard TCP/IP Port")
                        portType = PrinterPortType.TCP_IP;
                    else if (info.pMonitorName == "WSD Port")
                        portType = PrinterPortType.WSD;
                    else if (info.pMonitorName == "USB Monitor")
                        portType = PrinterPortType.USB;

                    portTypes[info.pPortName] = portType;
                    logger.Debug("Port (" + info.pPortName + ") : Monitor (" + info.pMonitorName + "), Type (" + portType + ")");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            lock (printerPortTypes)
            {
                printerPortTypes.Clear();
                foreach (KeyValuePair<string, PrinterPortType> portType in portTypes)
                    printerPortTypes.Add(portType.Key, portType.Value);
            }
        }

        /// <summary>
        /// Gets the port name of a printer, as of the last refresh.
        /// </summary>
        /// <param name="printerName">Name of the printer</param>
        /// <returns>Port name, or an empty string if the printer is not found.</returns>
        public static string GetPrinterPortName(string printerName)
        {
            lock (printerPortNames)
            {
                string portName;
                // A null name counts as not found: it gets the warning and the empty string.
                if (printerName != null && printerPortNames.TryGetValue(printerName, out portName))
                    return portName;
            }

            logger.Warn("Printer (" + printerName + ") is not found");
            return string.Empty;
        }

        /// <summary>
        /// Gets the type of a printer port, as of the last refresh.
        /// </summary>
        /// <param name="portName">Name of the port</param>
        /// <returns>Port type, Unknown if the port is not found.</returns>
        public static PrinterPortType GetPrinterPortType(string portName)
        {
            lock (printerPortTypes)
            {
                PrinterPortType portType;
                // A null port name counts as not found and gives Unknown.
                if (portName != null && printerPortTypes.TryGetValue(portName, out portType))
                    return portType;
            }

            logger.Warn("Port (" + portName + ") is not found");
            return PrinterPortType.Unknown;
        }

        /// <summary>
        /// Gets the print queue of a printer with its current status; the caller checks IsOffline.
        /// </summary>
        /// <param name="printerName">Name of the printer</param>
        /// <returns>Print queue of the printer.</returns>
        public static PrintQueue GetPrintQueue(string printerName)
        {
            using (LocalPrintServer printServer = new LocalPrintServer())
            {
                // IsOffline is read inside the using and logged as of this call.
                PrintQueue printQueue = printServer.GetPrintQueue(printerName);

                logger.Info("Printer (" + printerName + ") isOffline: (" + printQueue.IsOffline + ")");
                return printQueue;
            }
        }
    }
}
