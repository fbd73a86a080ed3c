// Stands in for the Windows print spooler's registry and the printer driver installation (hosts we do not
// rebuild): writes the registry values NordeTia reads for the printers of the printers data file, so that
// the data file (what the Win32 stand-in's EnumPrinters/EnumPorts give) and the registry agree:
//   HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Print\Printers\<name>: Name, Port, Printer Driver;
//     its PrinterDriverData: GARTEDORStatusMonitor = KDSSTM.exe (the driver supports NordeTia)
//   HKLM\SYSTEM\CurrentControlSet\Control\Print\Monitors\Standard TCP/IP Port\Ports\<port>: IPAddress, HostName
//   HKU\S-1-5-21-0-0-0-<uid>\Software\Jalrovik Document Solutions\<name>\StatusMonitor: popup = 1
// and installs the status monitor program (KDSSTM.exe, found next to this program) where NordeTia looks for it
// under Mono: Environment.SystemDirectory is "" there, so both paths are relative to the service's working
// directory: "spool/drivers/w32x86/3/KDSSTM.exe" (NotificationUI) and the file named
// "\spool\drivers\w32x86\3\KDSSTM.exe" (PrinterDriverInfoUpdater; a backslash is part of a Linux file name).
// Printers and ports that are not in the file are removed. Mono keeps the registry under $MONO_REGISTRY_PATH
// (default /etc/mono/registry); a running NordeTia does not see keys it has already read change.
// Usage: mono spooler.exe [printers file] [service working directory]
//   printers file: default $NORDETIA_PRINTERS, else printers.txt next to this program (as libwin32stub.so);
//   working directory: default the current directory.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

static class Spooler
{
    const string Printers = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Print\Printers";
    const string TcpIpPorts = @"SYSTEM\CurrentControlSet\Control\Print\Monitors\Standard TCP/IP Port\Ports";
    const string StatusMonitor = "KDSSTM.exe";

    [DllImport("libc")]
    static extern uint getuid();

    static int Main(string[] args)
    {
        string here = Path.GetDirectoryName(typeof(Spooler).Assembly.Location);
        string printers = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("NORDETIA_PRINTERS");
        if (string.IsNullOrEmpty(printers))
            printers = Path.Combine(here, "printers.txt");
        string workDir = args.Length > 1 ? args[1] : ".";

        Registry.LocalMachine.DeleteSubKeyTree(Printers, false);
        Registry.LocalMachine.DeleteSubKeyTree(TcpIpPorts, false);
        string sid = "S-1-5-21-0-0-0-" + getuid();
        foreach (string line in File.ReadAllLines(printers))
        {
            string[] f = line.Split('|');
            if (line.Trim().StartsWith("#") || f.Length < 3 || f[0].Trim() == "" || f[2].Trim() == "")
                continue;
            string name = f[0].Trim(), driver = f[1].Trim(), port = f[2].Trim(), host = f.Length > 3 ? f[3].Trim() : "";
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Printers + "\\" + name))
            {
                k.SetValue("Name", name);
                k.SetValue("Port", port);
                k.SetValue("Printer Driver", driver);
                using (RegistryKey d = k.CreateSubKey("PrinterDriverData"))
                    d.SetValue("GARTEDORStatusMonitor", StatusMonitor);
            }
            // the Win32 stand-in's rule for a Standard TCP/IP port
            string p = port.ToUpperInvariant();
            if (host != "" && !p.StartsWith("USB") && !p.StartsWith("WSD") && !p.StartsWith("HTTP://") && !p.StartsWith("HTTPS://"))
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TcpIpPorts + "\\" + port))
                {
                    k.SetValue("IPAddress", host);
                    k.SetValue("HostName", "");
                }
            using (RegistryKey k = Registry.Users.CreateSubKey(sid + @"\Software\Jalrovik Document Solutions\" + name + @"\StatusMonitor"))
                k.SetValue("popup", 1, RegistryValueKind.DWord);
            Console.WriteLine("printer " + name + " (port " + port + (host != "" ? ", " + host : "") + ")");
        }

        string program = Path.Combine(here, StatusMonitor);
        if (File.Exists(program))
        {
            string dir = Path.Combine(workDir, "spool", "drivers", "w32x86", "3");
            Directory.CreateDirectory(dir);
            File.Copy(program, Path.Combine(dir, StatusMonitor), true);
            File.Copy(program, Path.Combine(workDir, @"\spool\drivers\w32x86\3\" + StatusMonitor), true);
            Console.WriteLine("status monitor " + Path.GetFullPath(Path.Combine(dir, StatusMonitor)));
        }
        return 0;
    }
}
