using System;
using System.Diagnostics;
using System.IO;

namespace NordeTia.Tests
{
    /// <summary>
    /// What a running NordeTia has around it, set up once per test run: the printers of printers.txt in the
    /// registry with their status monitor (the spooler stand-in, run in this process so that Mono's registry
    /// cache sees it), a logged-on user (a process named explorer) and the printer driver cache.
    /// </summary>
    public static class StandIns
    {
        private static readonly Lazy<bool> printers = new Lazy<bool>(() =>
        {
            string bin = Path.GetDirectoryName(typeof(StandIns).Assembly.Location);
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(bin, "spooler.exe"));

            string dir = Path.Combine(Path.GetTempPath(), "nordetia-user-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            File.Copy("/bin/sleep", Path.Combine(dir, "explorer"), true);
            Process explorer = Process.Start(Path.Combine(dir, "explorer"), "600");
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { explorer.Kill(); } catch (InvalidOperationException) { } };

            PrinterDriverManager.Singleton.SearchPrinterDriversFromRegistry();
            return true;
        });

        public static bool Printers()
        {
            return printers.Value;
        }
    }
}
