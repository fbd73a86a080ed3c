using System;
using System.IO;
using System.Text;
using NordeTia.PipeLib;
using log4net;

namespace NordeTia.FileTransfer
{
    /// <summary>
    /// Pipe server of the file transfer pipe. A client writes one file per connection:
    /// the first line is the file name, the rest is the content of the file. The file is
    /// stored under the NordeTia folder of the common application data (FileTransfer), with
    /// the name only (any folder in the given name is dropped).
    /// </summary>
    public class GARTEDORPipeFileTransferHost
    {
        private static GARTEDORPipeFileTransferHost singleton = new GARTEDORPipeFileTransferHost();
        public static GARTEDORPipeFileTransferHost Singleton { get { return singleton; } }

        private readonly ILog logger = LogManager.GetLogger(typeof(GARTEDORPipeFileTransferHost));
        private readonly object synchronizer = new object();

        private AsyncPipeServer pipeServer;
        private string endpointAddress;

        private GARTEDORPipeFileTransferHost()
        {
            pipeServer = null;
            endpointAddress = string.Empty;
        }

        /// <summary>
        /// Name of the pipe the host serves
        /// </summary>
        public string EndpointAddress
        {
            get { return endpointAddress; }
        }

        /// <summary>
        /// Folder where the received files are stored
        /// </summary>
        public static string TransferFolder
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "NordeTia"), "FileTransfer");
            }
        }

        public void Start(string pipeName)
        {
            lock (synchronizer)
            {
                if (pipeServer != null && pipeServer.IsRunning)
                {
                    logger.Info("File transfer pipe server " + endpointAddress + " is already running");
                    return;
                }

                pipeServer = new AsyncPipeServer(pipeName);
                pipeServer.OnMessageReceived += new MessageReceivedEventHandler(OnFileReceived);
                pipeServer.Start();
                endpointAddress = pipeName;
            }
        }

        public void Stop()
        {
            lock (synchronizer)
            {
                if (pipeServer != null)
                {
                    pipeServer.OnMessageReceived -= new MessageReceivedEventHandler(OnFileReceived);
                    pipeServer.Stop();
                    pipeServer = null;
                    logger.Info("File transfer pipe server " + endpointAddress + " has stopped");
                }
            }
        }

        private void OnFileReceived(string message)
        {
            try
            {
                message = message.TrimEnd('\0');
                int endOfName = message.IndexOf('\n');
                string fileName = (endOfName < 0 ? message : message.Substring(0, endOfName)).Trim();
                string content = endOfName < 0 ? string.Empty : message.Substring(endOfName + 1);

                fileName = Path.GetFileName(fileName.Replace('\\', '/'));
                if (fileName == string.Empty || fileName == "." || fileName == "..")
                {
                    logger.Error("Refused a file transfer without a file name");
                    return;
                }

                Directory.CreateDirectory(TransferFolder);
                string filePath = Path.Combine(TransferFolder, fileName);
                File.WriteAllText(filePath, content, new UTF8Encoding(false));

                logger.Info("File (" + filePath + ") has been received, " + content.Length + " characters");
            }
            catch (Exception e)
            {
                logger.Error("Failed to store a transferred file. Error = " + e);
            }
        }
    }
}
