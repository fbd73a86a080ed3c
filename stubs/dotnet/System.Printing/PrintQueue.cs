// Stands in for System.Printing (System.Printing.dll of the .NET Framework), which Mono lacks:
// only LocalPrintServer.GetPrintQueue and Dispose and PrintQueue.IsOffline, the members NordeTia calls.
// The queue status comes from the spooler through winspool EnumPrinters (libwin32stub.so under Mono).
using System.Runtime.InteropServices;

namespace System.Printing
{
    public class LocalPrintServer : IDisposable
    {
        public PrintQueue GetPrintQueue(string printerName)
        {
            // An unknown printer gives a queue that reports offline in this stub, unlike
            // System.Printing, whose GetPrintQueue throws a PrintQueueException.
            return new PrintQueue(printerName);
        }

        // The spooler is asked at each GetPrintQueue: this print server holds no handle to release.
        public void Dispose()
        {
        }
    }

    public class PrintQueue
    {
        private const uint PRINTER_ENUM_LOCAL = 0x00000002;
        private const uint PRINTER_ENUM_CONNECTIONS = 0x00000004;
        private const uint PRINTER_STATUS_OFFLINE = 0x00000080;
        private const int PRINTER_INFO_2_POINTERS = 13; // pServerName ... pSecurityDescriptor, then Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool EnumPrinters(uint Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, out uint pcbNeeded, out uint pcReturned);

        internal PrintQueue(string printerName)
        {
            // A printer the spooler does not know is reported offline.
            IsOffline = true;

            uint needed, returned;
            EnumPrinters(PRINTER_ENUM_LOCAL | PRINTER_ENUM_CONNECTIONS, null, 2, IntPtr.Zero, 0, out needed, out returned);
            IntPtr buffer = Marshal.AllocHGlobal((int)Math.Max(needed, 1));
            try
            {
                if (!EnumPrinters(PRINTER_ENUM_LOCAL | PRINTER_ENUM_CONNECTIONS, null, 2, buffer, needed, out needed, out returned))
                    return;

                int size = PRINTER_INFO_2_POINTERS * IntPtr.Size + 8 * sizeof(uint);
                for (int i = 0; i < returned; i++)
                {
                    IntPtr info = new IntPtr(buffer.ToInt64() + i * size);
                    string name = Marshal.PtrToStringAuto(Marshal.ReadIntPtr(info, IntPtr.Size));
                    if (String.Equals(name, printerName, StringComparison.OrdinalIgnoreCase))
                    {
                        uint status = (uint)Marshal.ReadInt32(info, PRINTER_INFO_2_POINTERS * IntPtr.Size + 5 * sizeof(uint));
                        IsOffline = (status & PRINTER_STATUS_OFFLINE) != 0;
                        break;
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public bool IsOffline { get; private set; }
    }
}
