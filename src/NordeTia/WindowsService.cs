using log4net;
using log4net.Config;
using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using System.IO;
using System.Threading;
using System.Runtime;

namespace NordeTia
{
    class WindowsService : ServiceBase
    {
        private WorkerSession ws;
        private Thread workerThread;
        private readonly ILog wsLogger;

        static void Main()
        {
            //To increase the max Thread Count for Threadpool threads, default value on windows is 23 * System Processor Count.
            //This results in a thread limit around 250, which seems to be too small if there are so many transactions running
            int workerThreads, completionPortThreads;
            ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
            // Math.Max only ever raises the limits: each pool gets at least 255, and keeps its
            // current value where that is already higher.
            ThreadPool.SetMaxThreads(Math.Max(workerThreads, 255), Math.Max(completionPortThreads, 255));

            ServiceBase.Run(new WindowsService());
        }

        public WindowsService()
        {
            //If ServiceName changes here, we need to update NordeTia.exe.config serviceName !
            this.ServiceName = "NordeTia";
            this.EventLog.Log = "Application";

            String sharedDataDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\NordeTia";
            // Set before Configure, so the log4net.xml read on the next line can refer to this
            // property.
            GlobalContext.Properties["Configuration.DataDirectory"] = sharedDataDirectory;
            XmlConfigurator.Configure(new FileInfo(sharedDataDirectory + "\\log4net.xml"));           
            // The logger is taken only after configuration, so it writes with the settings from
            // the data directory.
            wsLogger = LogManager.GetLogger(typeof(WindowsService));

            // These Service events must be set to true, so OnPowerEvent() from WindowsService can be called
            CanHandlePowerEvent = true;
            CanHandleSessionChangeEvent = true;
            CanPauseAndContinue = false;
            CanShutdown = true;
            CanStop = true;
        }

        protected override void OnStart(string[] args)
        {
            wsLogger.Info("############ NORDETIA STARTING ###############");

            FileVersionInfo version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            //To use SignTool.exe /v NordeTia.exe to check version
            wsLogger.Info("NordeTia Version = " + version.FileVersion);
            wsLogger.Info("OS Version = " + Environment.OSVersion.ToString());
            wsLogger.Info("Processor Architecture = " + Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine));

            //The NordeTia
            ws = new WorkerSession();
            // The worker runs on its own thread, so OnStart returns without waiting for it.
            // IsBackground stops that thread from keeping the process alive once the service ends.
            workerThread = new Thread(ws.Start);
            workerThread.IsBackground = true;
            workerThread.Start();

            base.OnStart(args);
        }

        protected override void OnStop()
        {
            // The worker is told to stop before the base handler runs, and the stopped line is
            // logged last.
            ws.Stop();
            base.OnStop();
            wsLogger.Info("############ NORDETIA STOPPED ###############");
        }

        protected override void OnShutdown()
        {
            ws.Stop();
            base.OnShutdown();
            wsLogger.Info("############ NORDETIA SHUTDOWN ###############");
        }
        
        //https://msdn.microsoft.com/en-us/library/system.serviceprocess.servicebase.onpowerevent(v=vs.110).aspx
        protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
        {
            wsLogger.Info("OnPowerEvent power status = " + powerStatus.ToString());
            // The event is only logged; the return value is whatever the base gives.
            return base.OnPowerEvent(powerStatus);
        }
    }
}
