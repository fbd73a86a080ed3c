// Stands in for the printer driver's status monitor program KDSSTM.exe (a host we do not rebuild).
// NordeTia starts it in the user's session (NotificationUI) as: KDSSTM.exe [/S] /P:"<printer>" /N:<pipe>.
// It then listens on its pipe <pipe> and prints every status_monitorRequest NordeTia sends (page, job status,
// device info, device alert, service status), and, as the status monitor does when it starts, asks NordeTia
// for the device information (gartedor_smn_device_info over \\.\pipe\kyoceradocumentsolutions\nordetia).
// The user acts through the status monitor of a printer with:
//   mono KDSSTM.exe [/S] /P:"<printer>" device_info|cancel_job|alert_refresh|exit [<job reference id>]
// which hands the request to the running status monitor of that printer; it sends the request to NordeTia
// (the job is the last one it heard of unless given) and prints what comes back. After exit it ends, and it
// ends when the program that started it ends.
// It prints to $NORDETIA_STATUS_MONITOR_LOG (appended) when that is set, else to its standard output.
// Pipes are the Win32 stand-in's Unix sockets: \\.\pipe\a\b is $NORDETIA_PIPE_DIR/a_b (default
// /tmp/nordetia-pipes, lower case). Build: mcs -r:Mono.Posix KDSSTM.cs (stubs/build.sh).
using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Mono.Unix;
using Mono.Unix.Native;

[assembly: AssemblyFileVersion("5.0.0.0")] // NordeTia takes status monitors from version 5 on

static class StatusMonitor
{
    const string Ns = "http://www.printvendor.example/ws/status_monitor/nordetia";
    const string NordeTiaPipe = @"\\.\pipe\kyoceradocumentsolutions\nordetia";
    const string PipePrefix = @"\\.\pipe\examplevendor\status_monitor\";

    static string printer = "", printerType = "", lastJob = "";

    static string SocketPath(string pipe)
    {
        string dir = Environment.GetEnvironmentVariable("NORDETIA_PIPE_DIR");
        return (string.IsNullOrEmpty(dir) ? "/tmp/nordetia-pipes" : dir) + "/" +
            Regex.Replace(pipe.Substring(9), @"[\\/]+", "_").ToLowerInvariant();
    }

    static void Send(string pipe, string text)
    {
        using (Socket s = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified))
        {
            s.Connect(new UnixEndPoint(SocketPath(pipe)));
            s.Send(Encoding.UTF8.GetBytes(text));
        }
    }

    static void Request(string request, string job)
    {
        try
        {
            Send(NordeTiaPipe, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><gartedor:nordetiaRequest xmlns:gartedor=\"" + Ns + "\">" +
                "<gartedor:gartedor_smn_" + request + "><gartedor:identification_information>" +
                "<gartedor:printer_name>" + SecurityElement.Escape(printer) + "</gartedor:printer_name>" +
                "<gartedor:job_reference_id>" + SecurityElement.Escape(job) + "</gartedor:job_reference_id>" +
                "<gartedor:printer_type>" + printerType + "</gartedor:printer_type>" +
                "</gartedor:identification_information></gartedor:gartedor_smn_" + request + "></gartedor:nordetiaRequest>");
            Console.WriteLine("sent gartedor_smn_" + request + " (" + printer + ", job " + job + ")");
        }
        catch (SocketException e)
        {
            Console.WriteLine("NordeTia does not answer gartedor_smn_" + request + ": " + e.Message);
        }
    }

    static int Main(string[] args)
    {
        string log = Environment.GetEnvironmentVariable("NORDETIA_STATUS_MONITOR_LOG");
        if (!string.IsNullOrEmpty(log))
            Console.SetOut(new StreamWriter(log, true) { AutoFlush = true });
        string pipe = null, command = null, job = null;
        foreach (string a in args)
        {
            if (a.StartsWith("/P:")) printer = a.Substring(3);
            else if (a.StartsWith("/N:")) pipe = a.Substring(3);
            else if (a == "/S") printerType = "SHARE";
            else if (command == null) command = a;
            else job = a;
        }
        if (pipe == null)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.Unicode.GetBytes(printer));
            pipe = PipePrefix + BitConverter.ToString(hash).Replace("-", "");
        }
        if (command != null)
        {
            Send(pipe, command + " " + job);
            return 0;
        }

        string path = SocketPath(pipe);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.Delete(path);
        Socket listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
        listener.Bind(new UnixEndPoint(path));
        listener.Listen(16);
        Console.WriteLine("status monitor of " + printer + " listens on " + pipe);
        // it ends with the program that started it (the service, or the shell)
        int parent = Syscall.getppid();
        Timer watch = new Timer(_ => { if (Syscall.getppid() != parent) { File.Delete(path); Environment.Exit(0); } }, null, 1000, 1000);
        try
        {
            Request("device_info", lastJob);
            for (;;)
            {
                MemoryStream message = new MemoryStream();
                using (Socket client = listener.Accept())
                using (NetworkStream stream = new NetworkStream(client))
                    stream.CopyTo(message);
                string text = Encoding.UTF8.GetString(message.ToArray()).TrimEnd('\0').Trim();
                if (!text.StartsWith("<"))
                {
                    // a request of the user
                    string[] words = text.Split(' ');
                    Request(words[0], words.Length > 1 && words[1] != "" ? words[1] : lastJob);
                    if (words[0] == "exit")
                        return 0;
                    continue;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(text);
                XmlNodeList jobs = doc.GetElementsByTagName("job_reference_id", Ns);
                if (jobs.Count > 0 && jobs[0].InnerText != "")
                    lastJob = jobs[0].InnerText;
                Console.WriteLine("received " + doc.DocumentElement.FirstChild.LocalName + ": " + text);
            }
        }
        finally
        {
            GC.KeepAlive(watch);
            listener.Close();
            File.Delete(path);
        }
    }
}
