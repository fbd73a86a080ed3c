using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using NordeTia.Common;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.WCFContractData;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.PipeLib;
using NordeTia.PrintSession;
using NordeTia.Utils;
using Xunit;

namespace NordeTia.Tests
{
    /// <summary>
    /// Print server (9245) and print client (9246) messaging in one process: this machine is the print server a
    /// print client's job goes through (its language monitor names the client 127.0.0.1) and that print client
    /// (whose own address is the host name), with the language monitor and status monitor of GartedorPipeFixture.
    /// </summary>
    [Collection("NordeTia hosts")]
    public class PrintServerClientTests : IClassFixture<GartedorPipeFixture>, IDisposable
    {
        private const string PrintClient = "127.0.0.1";
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        private readonly string host = LocalMachineDomainUtil.GetLocalHostAddress();
        private readonly GartedorPipeFixture f;
        private readonly long smLogStart;
        private readonly List<PrinterDriver> drivers = new List<PrinterDriver>();

        public PrintServerClientTests(GartedorPipeFixture fixture)
        {
            f = fixture;
            smLogStart = new FileInfo(f.SmLog).Length;
            PrintServerMessageReceiverHost.Singleton.Start(host, "9245", "ws/nordetia/printserver");
            PrintClientMessageReceiverHost.Singleton.Start(host, "9246", "ws/nordetia/printclient");
        }

        public void Dispose()
        {
            PrintClientMessageReceiverHost.Singleton.Stop();
            PrintServerMessageReceiverHost.Singleton.Stop();
            foreach (PrinterDriver driver in drivers)
            {
                LocalPrintSessionManager.Singleton.DeleteLocalPrintSession(driver.PrinterName);
                driver.Dispose();
            }
        }

        /// <summary>A shared USB printer of the print server</summary>
        private void SharedUsbPrinter(string name, string port)
        {
            PrinterDriver driver = new PrinterDriver(name);
            driver.Printer = new Printer(port, PrinterPortType.USB);
            drivers.Add(driver);
        }

        private static IDENTIFICATION_ENTRY Id(string printer, string job)
        {
            return XMLMapperForSenders.XMLMapGartedorIdentificationEntry(printer, "Report", job);
        }

        private static GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY JobStatus(string printer, string job, string status)
        {
            return new GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY { identification_information = Id(printer, job),
                information = new JOB_STATUS_INFORMATION_EVENT_ENTRY { job_status = new JOB_STATUS_ENTRY { status = status } } };
        }

        private language_monitorRequest WaitLm(Func<language_monitorRequest, bool> wanted)
        {
            language_monitorRequest r;
            DateTime end = DateTime.Now + Timeout;
            while (f.Lm.TryTake(out r, end - DateTime.Now > TimeSpan.Zero ? end - DateTime.Now : TimeSpan.Zero))
                if (wanted(r))
                    return r;
            throw new TimeoutException("no such message from NordeTia to the language monitor");
        }

        /// <summary>Waits until a status monitor has printed a message that holds all the texts.</summary>
        private void WaitSm(params string[] texts)
        {
            DateTime end = DateTime.Now + Timeout;
            while (!File.ReadAllText(f.SmLog).Substring((int)smLogStart).Split('\n').Any(line => texts.All(line.Contains)))
            {
                Assert.True(DateTime.Now < end, "the status monitor got no message with " + string.Join(", ", texts));
                Thread.Sleep(50);
            }
        }

        private static T WaitUntil<T>(Func<T> value, Func<T, bool> done)
        {
            DateTime end = DateTime.Now + Timeout;
            while (!done(value()) && DateTime.Now < end)
                Thread.Sleep(50);
            return value();
        }

        /// <summary>The language monitor of the print server starts a job that comes from clientAddress.</summary>
        private string Init(string printer, string clientAddress)
        {
            GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_init = new GARTEDOR_LNM_INIT_ENTRY { identification_information = Id(printer, ""), OEMResID = "KDC", client_address = clientAddress } });
            return WaitLm(r => r.lmn_gartedor_job_id != null && r.lmn_gartedor_job_id.identification_information.printer_name == printer).lmn_gartedor_job_id.job_reference_id;
        }

        /// <summary>What the user does in the status monitor of the print client (the stand-in forwards it).</summary>
        private static bool StatusMonitor(string printer, string request)
        {
            return new AutoClosingPipeSender(@"\\.\pipe\examplevendor\status_monitor\" + SecurityUtil.KDHashUnicode(printer)).SendMessage(Encoding.UTF8.GetBytes(request));
        }

        [Fact]
        public void JobOfAPrintClientIsFollowedByTheClientSessionAndItsStatusMonitorUntilTheJobEnds()
        {
            const string printer = "Tests Shared USB";
            SharedUsbPrinter(printer, "USB091");
            string job = Init(printer, PrintClient);
            Assert.NotNull(WaitUntil(() => ClientPrintSessionManager.Singleton.GetClientPrintSession(printer), s => s != null));

            // the client's status monitor (share mode) asks the device information of the print server's printer
            WaitLm(r => r.lmn_gartedor_device_status != null && r.lmn_gartedor_device_status.identification_information.printer_name == printer);
            WaitSm("smn_gartedor_device_info", "<absolute_name>ECOSYS M2040dn</absolute_name>");

            GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_job_status_event = JobStatus(printer, job, "PRINTING") });
            WaitSm("smn_gartedor_job_status_event", job, "<status>PRINTING</status>");
            GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_device_alert_event = new GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY { identification_information = Id(printer, job),
                information = new[] { new ALERT_INFORMATION_ENTRY { status_identifier = "paper_empty", type = "error" } } } });
            WaitSm("smn_gartedor_device_alert_event", "paper_empty");
            GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_job_status_event = JobStatus(printer, job, "COMPLETED") });
            WaitSm("smn_gartedor_job_status_event", job, "<status>COMPLETED</status>");

            // the job has ended: the user closes the status monitor, the client session ends
            Assert.True(StatusMonitor(printer, "exit"));
            Assert.Null(WaitUntil(() => ClientPrintSessionManager.Singleton.GetClientPrintSession(printer), s => s == null));

            // the print server forgets the client (here also known by the address the job came from):
            // nobody follows the job any more, the language monitor closes the print session
            new PrintServerProxy(host).gartedor_smn_exit(XMLMapperForSenders.XMLMapGartedorSmnExitEntry(Id(printer, job)), PrintClient);
            WaitLm(r => r.lmn_gartedor_exit != null && r.lmn_gartedor_exit.identification_information.printer_name == printer);
            Assert.Null(WaitUntil(() => LocalPrintSessionManager.Singleton.GetLocalPrintSession(printer), s => s == null));
        }

        [Fact]
        public void NetworkPrinterEventsFromThePrintServerReachTheClientStatusMonitor()
        {
            const string printer = "Tests Shared Network";
            PrintClientInitData clientData = new PrintClientInitData { ServerIPAddress = host, JobRefID = "net-job", PrinterPortType = 2 };
            new PrintClientProxy(host).gartedor_lnm_init(new GARTEDOR_LNM_INIT_ENTRY { identification_information = Id(printer, "") }, clientData);
            Assert.NotNull(WaitUntil(() => ClientPrintSessionManager.Singleton.GetClientPrintSession(printer), s => s is ClientNetPrintSession));
            try
            {
                WaitSm("gartedor_smn_device_info", printer);
                KDJobManagement.job_status_informationEvent1 jobStatus = new KDJobManagement.job_status_informationEvent1(new KDJobManagement.job_status_informationEvent {
                    information = new KDJobManagement.JOB_STATUS_INFORMATION_EVENT_ENTRY {
                        identification_information = new KDJobManagement.IDENTIFICATION_INFORMATION_ENTRY { job_reference_id = "net-job", job_name = "Report" },
                        job_status = new KDJobManagement.JOB_STATUS_ENTRY { status = "PRINTING" } } });
                new PrintClientProxy(host).OnJobStatusInfoEvent(new PrintClientJobStatusInfoData { PrinterName = printer, O = jobStatus });
                WaitSm("smn_gartedor_job_status_event", "net-job", "<status>PRINTING</status>");

                KDDeviceStatus.device_alert_informationEvent1 alert = new KDDeviceStatus.device_alert_informationEvent1(new KDDeviceStatus.device_alert_informationEvent {
                    information = new KDDeviceStatus.DEVICE_ALERT_INFORMATION_EVENT_ENTRY { serial_number = "SN1",
                        information = new[] { new KDDeviceStatus.ALERT_INFORMATION_ENTRY { status_identifier = "TONER_LOW", type = "WARNING" } } } });
                new PrintClientProxy(host).OnDeviceAlertEvent(new PrintClientDeviceAlertData { PrinterName = printer, O = alert });
                WaitSm("smn_gartedor_device_alert_event", "TONER_LOW");
            }
            finally
            {
                StatusMonitor(printer, "exit");
                WaitUntil(() => ClientPrintSessionManager.Singleton.GetClientPrintSession(printer), s => s == null);
            }
        }

        [Fact]
        public void CompletedStatusBeforeThePrintedPagesReachesTheClientStatusMonitorAfterThem()
        {
            const string printer = "Tests Shared Network 2";
            new PrintClientProxy(host).gartedor_lnm_init(new GARTEDOR_LNM_INIT_ENTRY { identification_information = Id(printer, "") },
                new PrintClientInitData { ServerIPAddress = host, JobRefID = "net-job-2", PrinterPortType = 2 });
            ClientPrintSession session = WaitUntil(() => ClientPrintSessionManager.Singleton.GetClientPrintSession(printer), s => s != null);
            Action<string, KDJobManagement.OPTIONAL_INFORMATION_STATUS_ENTRY> jobStatus = (status, optional) => session.NetJobStatus(new KDJobManagement.job_status_informationEvent1(
                new KDJobManagement.job_status_informationEvent { information = new KDJobManagement.JOB_STATUS_INFORMATION_EVENT_ENTRY {
                    identification_information = new KDJobManagement.IDENTIFICATION_INFORMATION_ENTRY { job_reference_id = "net-job-2", job_name = "Report" },
                    job_status = new KDJobManagement.JOB_STATUS_ENTRY { status = status }, optional_information = optional } }));
            try
            {
                WaitSm("gartedor_smn_device_info", printer);
                jobStatus("COMPLETED", null);
                jobStatus("PRINTING", new KDJobManagement.OPTIONAL_INFORMATION_STATUS_ENTRY());
                jobStatus("PRINTING", new KDJobManagement.OPTIONAL_INFORMATION_STATUS_ENTRY { printed_pages = 2, printed_pagesSpecified = true });
                WaitSm("smn_gartedor_job_status_event", "net-job-2", "<status>COMPLETED</status>");
                WaitSm("smn_gartedor_job_status_event", "net-job-2", "<printed_pages>2</printed_pages>");
                string[] log = File.ReadAllText(f.SmLog).Substring((int)smLogStart).Split('\n');
                Assert.True(Array.FindIndex(log, l => l.Contains("<printed_pages>2</printed_pages>")) < Array.FindIndex(log, l => l.Contains("<status>COMPLETED</status>")));
            }
            finally
            {
                StatusMonitor(printer, "exit");
                WaitUntil(() => ClientPrintSessionManager.Singleton.GetClientPrintSession(printer), s => s == null);
            }
        }

        [Fact]
        public void UnreachablePrintClientStillLetsTheJobStartAndItsFirstEventEndsTheSession()
        {
            const string printer = "Tests Shared USB 3";
            SharedUsbPrinter(printer, "USB093");
            string job = Init(printer, "127.0.0.9");
            Assert.NotEqual("0", job);
            Assert.Null(ClientPrintSessionManager.Singleton.GetClientPrintSession(printer));

            GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_job_status_event = JobStatus(printer, job, "PRINTING") });
            WaitLm(r => r.lmn_gartedor_exit != null && r.lmn_gartedor_exit.identification_information.printer_name == printer);
            Assert.Null(WaitUntil(() => LocalPrintSessionManager.Singleton.GetLocalPrintSession(printer), s => s == null));
        }

        [Fact]
        public void ClientSessionTellsItsStatusMonitorWhenThePrintServerCannotBeReachedAndEnds()
        {
            const string printer = "Tests Shared USB 4";
            PrintClientInitData clientData = new PrintClientInitData { ServerIPAddress = "127.0.0.9", JobRefID = "job-4", PrinterPortType = 1 };
            new PrintClientProxy(host).gartedor_lnm_init(new GARTEDOR_LNM_INIT_ENTRY { identification_information = Id(printer, "") }, clientData);
            try
            {
                // its status monitor asks the device information: the print server does not answer
                WaitSm("smn_gartedor_device_alert_event", "<code1>-1</code1>");
                Assert.Null(WaitUntil(() => ClientPrintSessionManager.Singleton.GetClientPrintSession(printer), s => s == null));
            }
            finally
            {
                StatusMonitor(printer, "exit");
            }
        }

        [Theory]
        [InlineData(1, typeof(ClientUsbPrintSession))]
        [InlineData(2, typeof(ClientNetPrintSession))]
        [InlineData(4, typeof(ClientNetPrintSession))]
        [InlineData(0, null)]
        public void ClientSessionFollowsThePortTypeOfTheSharedPrinter(int printerPortType, Type session)
        {
            string printer = "Tests Shared Port " + printerPortType;
            ClientPrintSession cps = ClientPrintSessionManager.Singleton.CreateClientPrintSession(printer,
                new PrintClientInitData { ServerIPAddress = host, PrinterPortType = printerPortType });
            ClientPrintSessionManager.Singleton.DeleteClientPrintSession(printer);
            Assert.Equal(session, cps == null ? null : cps.GetType());
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("", false)]
        [InlineData("0", false)]
        [InlineData("0.0.0.0", false)]
        [InlineData("localhost", false)]
        [InlineData("127.0.0.12", true)]
        public void JobComesFromAPrintClientWhenTheLanguageMonitorNamesAnotherMachine(string clientAddress, bool isClient)
        {
            Assert.Equal(isClient, LocalMachineDomainUtil.IsClientAddress(clientAddress));
        }
    }
}
