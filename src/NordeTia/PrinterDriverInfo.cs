/*
 * Plain data holder for a printer driver entry: an integer type, a registry key name, a printer
 * name and a PortInfo. Every property passes straight through to its field without validation, so
 * Port is null until assigned and holds a reference to the same PortInfo object rather than a
 * copy.
 */
using System;

namespace NordeTia
{
    public class PrinterDriverInfo
    {
        private int type;
        private string printerRegistryKeyName;
        private string printerName;
        private PortInfo portInfo;

        public int Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }
        
        public string PrinterRegistryKeyName
        {
            get
            {
                return printerRegistryKeyName;
            }

            set
            {
                printerRegistryKeyName = value;
            }
        }

        public string PrinterName
        {
            get
            {
                return printerName;
            }

            set
            {
                printerName = value;
            }
        }

        public PortInfo Port
        {
            get
            {
                return portInfo;
            }

            set
            {
                portInfo = value;
            }
        }
    }
}
