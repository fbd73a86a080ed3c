using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.PipeLib;
using NordeTia.PrintSession;
using NordeTia.Utils;
using Xunit;

namespace NordeTia.Tests
{
    /// <summary>
    /// The nordetia pipe host as the service runs it, a language monitor on its pipe (answering the device
    /// status requests with the device information, as the driver does) and the log of the status monitors that
    /// NordeTia starts (stubs/status-monitor); used by the test classes of the collection "NordeTia hosts".
    /// </summary>
    public class GartedorPipeFixture : IDisposable
    {
        public const string NordeTiaPipe = @"\\.\pipe\kyoceradocumentsolutions\nordetia";
        public readonly BlockingCollection<language_monitorRequest> Lm = new BlockingCollection<language_monitorRequest>();
        public readonly string SmLog = Path.GetTempFileName();
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
        private readonly AsyncPipeServer lm = new AsyncPipeServer(@"\\.\pipe\kyoceradocumentsolutions\language_monitor");

        public GartedorPipeFixture()
        {
            StandIns.Printers();
            // Set before the hosts start, so status monitors started from this process inherit it
            // and print into SmLog.
            Environment.SetEnvironmentVariable("NORDETIA_STATUS_MONITOR_LOG", SmLog);
            lm.OnMessageReceived += m =>
            {
                // The trailing NULs are cut because XML does not allow '\0', so the serializer
                // would reject the message.
                language_monitorRequest r = (language_monitorRequest)new XmlSerializer(typeof(language_monitorRequest)).Deserialize(new StringReader(m.TrimEnd('\0')));
                // Answers the way the driver does. The test at 754 needs this product name to
                // reach the status monitor.
                if (r.lmn_gartedor_device_status != null)
                    Send(new nordetiaRequest { gartedor_lnm_device_info = new GARTEDOR_LNM_DEVICE_INFO_ENTRY {
                        identification_information = r.lmn_gartedor_device_status.identification_information,
                        information = new CONSTITUTION_INFORMATION_ENTRY { product_name = new PRODUCT_NAME_ENTRY { name = "M2040dn", absolute_name = "ECOSYS M2040dn" } } } });
                Lm.Add(r);
            };
            lm.Start();
            GARTEDORPipeMessageReceiverHost.Singleton.Start(NordeTiaPipe);
        }

        /// <summary>
        /// Messages that do not match are taken and lost for later waits. The 20 s limit is for the
        /// whole wait, not for each message.
        /// </summary>
        public language_monitorRequest WaitLm(Func<language_monitorRequest, bool> wanted)
        {
            language_monitorRequest r;
            DateTime end = DateTime.Now + Timeout;
            // The remaining time is clamped at zero because TryTake throws on a negative timeout
            // other than -1 ms.
            while (Lm.TryTake(out r, end - DateTime.Now > TimeSpan.Zero ? end - DateTime.Now : TimeSpan.Zero))
                if (wanted(r))
                    return r;
            throw new TimeoutException("no such message from NordeTia to the language monitor");
        }

        /// <summary>Waits until a status monitor has printed, after position from of its log, a message that holds all the texts.</summary>
        public void WaitSm(long from, params string[] texts)
        {
            DateTime end = DateTime.Now + Timeout;
            while (!File.ReadAllText(SmLog).Substring((int)from).Split('\n').Any(line => texts.All(line.Contains)))
            {
                Assert.True(DateTime.Now < end, "the status monitor got no message with " + string.Join(", ", texts));
                Thread.Sleep(50);
            }
        }

        /// <summary>What the user does in the status monitor of the printer (the stand-in forwards it to NordeTia).</summary>
        public static bool StatusMonitor(string printer, string request)
        {
            return new AutoClosingPipeSender(@"\\.\pipe\examplevendor\status_monitor\" + SecurityUtil.KDHashUnicode(printer)).SendMessage(Encoding.UTF8.GetBytes(request));
        }

        public static void Send(nordetiaRequest request)
        {
            MemoryStream xml = new MemoryStream();
            new XmlSerializer(typeof(nordetiaRequest)).Serialize(xml, request);
            Assert.True(new AutoClosingPipeSender(NordeTiaPipe).SendMessage(xml.ToArray()));
        }

        public void Dispose()
        {
            // Sessions are ended while the nordetia host and the language monitor still run.
            LocalPrintSessionManager.Singleton.ShutdownAllLocalPrintSessions();
            GARTEDORPipeMessageReceiverHost.Singleton.Stop();
            lm.Stop();
            File.Delete(SmLog);
        }
    }

    [Collection("NordeTia hosts")]
    public class LocalPrintSessionTests : IClassFixture<GartedorPipeFixture>
    {
        private const string UsbPrinter = "Jalrovik ECOSYS M2040dn KX";
        private readonly GartedorPipeFixture f;
        private readonly long smLogStart;

        public LocalPrintSessionTests(GartedorPipeFixture fixture)
        {
            f = fixture;
            // The log is shared by the tests of this class, so each test looks only at what was
            // printed after it began.
            smLogStart = new FileInfo(f.SmLog).Length;
        }

        private static IDENTIFICATION_ENTRY Id(string printer, string jobId = null)
        {
            return new IDENTIFICATION_ENTRY { printer_name = printer, job_name = "Report.pdf", job_reference_id = jobId };
        }

        private string Init(string printer)
        {
            GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_init = new GARTEDOR_LNM_INIT_ENTRY { identification_information = Id(printer), OEMResID = "KDC" } });
            // "0" stands for a printer that is not monitored (see
            // JobOfAPrinterWithoutMonitoringGetsJobIdZero).
            return f.WaitLm(r => r.lmn_gartedor_job_id != null && r.lmn_gartedor_job_id.identification_information.printer_name == printer).lmn_gartedor_job_id.job_reference_id;
        }

        private void ExitStatusMonitor(string printer)
        {
            if (GartedorPipeFixture.StatusMonitor(printer, "exit"))
                f.WaitLm(r => r.lmn_gartedor_exit != null && r.lmn_gartedor_exit.identification_information.printer_name == printer);
        }

        [Fact]
        public void LanguageMonitorJobMessagesReachTheSessionAndItsStatusMonitor()
        {
            string jobId = Init(UsbPrinter);
            try
            {
                Assert.False(string.IsNullOrEmpty(jobId) || jobId == "0");
                Assert.NotNull(LocalPrintSessionManager.Singleton.GetLocalPrintSession(UsbPrinter));

                GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_page = new GARTEDOR_LNM_PAGE_ENTRY { identification_information = Id(UsbPrinter, jobId), page_count = 3, page_countSpecified = true } });
                GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_user_info = new GARTEDOR_LNM_USER_INFO_ENTRY { identification_information = Id(UsbPrinter, jobId), user_information = new USER_INFO_ENTRY { userid = "alice" } } });
                Thread.Sleep(300); // the job is sent to the printer after it has been read
                GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_job_sent = new GARTEDOR_LNM_JOB_SENT_ENTRY { identification_information = Id(UsbPrinter, jobId) } });
                GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_job_status_event = new GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY { identification_information = Id(UsbPrinter, jobId),
                    information = new JOB_STATUS_INFORMATION_EVENT_ENTRY { job_status = new JOB_STATUS_ENTRY { status = "COMPLETED" }, optional_information = new OPTIONAL_INFORMATION_STATUS_ENTRY { printed_pages = 3, printed_pagesSpecified = true } } } });
                GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_device_alert_event = new GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY { identification_information = Id(UsbPrinter, jobId),
                    information = new[] { new ALERT_INFORMATION_ENTRY { status_identifier = "toner_low", type = "warning" } } } });

                // job sent without a page count: the pages read
                f.WaitSm(smLogStart, "smn_gartedor_page", jobId, "<page_count>3</page_count>");
                f.WaitSm(smLogStart, "smn_gartedor_job_status_event", jobId, "<status>COMPLETED</status>", "<printed_pages>3</printed_pages>");
                f.WaitSm(smLogStart, "smn_gartedor_device_alert_event", "toner_low");
            }
            finally
            {
                // Ends the status monitor NordeTia started, and with it the session, so the next
                // test starts without one.
                ExitStatusMonitor(UsbPrinter);
            }
        }

        [Fact]
        public void ServiceStartsTheStatusMonitorWhoseRequestsActOnTheSession()
        {
            Init(UsbPrinter);
            // the status monitor started by NordeTia asks for the device information, NordeTia asks the
            // language monitor, whose answer reaches the status monitor
            Assert.Equal("ON", f.WaitLm(r => r.lmn_gartedor_device_status != null).lmn_gartedor_device_status.monitoring);
            f.WaitSm(smLogStart, "smn_gartedor_device_info", "<absolute_name>ECOSYS M2040dn</absolute_name>");

            Assert.True(GartedorPipeFixture.StatusMonitor(UsbPrinter, "exit"));
            f.WaitLm(r => r.lmn_gartedor_exit != null && r.lmn_gartedor_exit.identification_information.printer_name == UsbPrinter);
            // Exit from the status monitor ends the local session.
            Assert.Null(LocalPrintSessionManager.Singleton.GetLocalPrintSession(UsbPrinter));
        }

        [Theory]
        [InlineData("Nowhere KX")] // no such printer driver
        [InlineData(UsbPrinter)] // the user has turned the status monitor off
        public void JobOfAPrinterWithoutMonitoringGetsJobIdZero(string printer)
        {
            RegistryKey popup = Registry.Users.CreateSubKey(UserDomainUtil.GetSID() + @"\Software\Jalrovik Document Solutions\" + UsbPrinter + @"\StatusMonitor");
            popup.SetValue("popup", 0, RegistryValueKind.DWord);
            try
            {
                Assert.Equal("0", Init(printer));
                Assert.Null(LocalPrintSessionManager.Singleton.GetLocalPrintSession(printer));
            }
            finally
            {
                popup.SetValue("popup", 1, RegistryValueKind.DWord);
                popup.Close();
            }
        }

        [Theory]
        [InlineData("not XML")]
        [InlineData("<!DOCTYPE nordetiaRequest [<!ENTITY p \"Nowhere KX\">]><nordetiaRequest xmlns=\"http://www.printvendor.example/ws/status_monitor/nordetia\"><gartedor_lnm_init><identification_information><printer_name>&p;</printer_name></identification_information></gartedor_lnm_init></nordetiaRequest>")]
        [InlineData("<nordetiaRequest xmlns=\"http://www.printvendor.example/ws/status_monitor/nordetia\"><gartedor_lnm_unknown/></nordetiaRequest>")]
        public void MalformedMessageIsRefusedAndTheHostKeepsServing(string message)
        {
            Assert.True(new AutoClosingPipeSender(GartedorPipeFixture.NordeTiaPipe).SendMessage(Encoding.UTF8.GetBytes(message)));
            // The host must still serve after the malformed message. "Nowhere KX" always gives
            // "0".
            Assert.Equal("0", Init("Nowhere KX"));
            Thread.Sleep(300);
            // Init took its own job id message from Lm. Any other job id, such as one for the DTD
            // message had its entity been expanded, would still be there after the 300 ms.
            Assert.DoesNotContain(f.Lm, r => r.lmn_gartedor_job_id != null);
        }

        [Fact]
        public void LanguageMonitorMessagesEndWithTheirXml()
        {
            BlockingCollection<string> received = new BlockingCollection<string>();
            // A separate pipe, so the fixture's language monitor does not get these messages.
            AsyncPipeServer lm = new AsyncPipeServer(@"\\.\pipe\nordetia_tests\language_monitor");
            lm.OnMessageReceived += received.Add;
            lm.Start();
            try
            {
                LanguageMonitorSender sender = new LanguageMonitorSender(@"\\.\pipe\nordetia_tests\language_monitor");
                IDENTIFICATION_ENTRY id = Id(UsbPrinter);
                // A name of over a thousand characters, to check that no message is cut before its
                // closing tag.
                id.job_name = "http://intranet.example/reports?" + new string('q', 1000); // a long document name
                Assert.True(sender.SendLmnGartedorJobId(new LMN_GARTEDOR_JOB_ID_ENTRY { identification_information = id, job_reference_id = "7" }));
                Assert.True(sender.SendLmnGartedorExit(new LMN_GARTEDOR_EXIT_ENTRY { identification_information = id }));
                Assert.True(sender.SendLmnGartedorDeviceInfo(new LMN_GARTEDOR_DEVICE_INFO_ENTRY { identification_information = id }));
                Assert.True(sender.SendLmnGartedorDeviceStatus(new LMN_GARTEDOR_DEVICE_STATUS_ENTRY { identification_information = id }));
                string message;
                // All four messages must arrive within 10 s each. Their order is not checked.
                for (int i = 0; i < 4; i++)
                {
                    Assert.True(received.TryTake(out message, 10000));
                    Assert.EndsWith("</language_monitorRequest>", message, StringComparison.Ordinal);
                }
            }
            finally
            {
                lm.Stop();
            }
        }

        [Fact]
        public void UnreachablePrintClientIsDroppedWithoutEndingTheUsbSession()
        {
            string jobId = Init(UsbPrinter);
            try
            {
                // Waits for the start-up device information round trip first, so that the device
                // status request at 831 comes from the print server call.
                f.WaitSm(smLogStart, "smn_gartedor_device_info");
                f.WaitLm(r => r.lmn_gartedor_device_status != null);
                // a print client that has gone asks the device information through the print server
                new PrintServerMessaging().gartedor_smn_device_info(new GARTEDOR_SMN_DEVICE_INFO_ENTRY { identification_information = Id(UsbPrinter, jobId) }, "127.0.0.9");
                f.WaitLm(r => r.lmn_gartedor_device_status != null);
                GartedorPipeFixture.Send(new nordetiaRequest { gartedor_lnm_device_alert_event = new GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY { identification_information = Id(UsbPrinter, jobId),
                    information = new[] { new ALERT_INFORMATION_ENTRY { status_identifier = "paper_jam" } } } });

                // After the print client is dropped, the alert still reaches the local status
                // monitor, and the language monitor gets no exit.
                f.WaitSm(smLogStart, "smn_gartedor_device_alert_event", "paper_jam");
                Assert.DoesNotContain(f.Lm, r => r.lmn_gartedor_exit != null);
                Assert.NotNull(LocalPrintSessionManager.Singleton.GetLocalPrintSession(UsbPrinter));
            }
            finally
            {
                ExitStatusMonitor(UsbPrinter);
            }
        }
    }
}
