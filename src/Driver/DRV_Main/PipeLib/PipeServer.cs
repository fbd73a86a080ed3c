using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Diagnostics;
using NordeTia.Common;

namespace PipeLib
{
    /// <summary>
    /// Listens on a named pipe and creates one instance per client. Each client's full text goes to
    /// OnMessageReceived on a thread pool thread, so handlers must not assume the UI thread.
    /// </summary>
    public class PipeServer
    {
        private const int MAX_SERVER_THREADS = 255;
        private const uint PIPE_ACCESS_INBOUND = 0x00000001;
        private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        private const uint PIPE_TYPE_MESSAGE = 0x00000004;
        private const uint PIPE_READMODE_MESSAGE = 0x00000002;
        private const uint PIPE_WAIT = 0x00000000;
        private const uint PIPE_UNLIMITED_INSTANCES = 255;
        /// <summary>
        /// Passed both as the outbound buffer size, which an inbound-only pipe does not use, and as
        /// the default time-out.
        /// </summary>
        private const uint DEFAULT_TIMEOUT = 0;
        private const uint MAX_BUFFER_SIZE = 40960;
        private const uint SECURITY_DESCRIPTOR_REVISION = 1;
        private const uint ERROR_PIPE_CONNECTED = 535;

        private Thread serverThread;
        private String pipeName;
        /// <summary>
        /// Written by Stop and read by the listener thread and the pool threads, so it must not be
        /// cached.
        /// </summary>
        private volatile bool stopPipeServer;
        /// <summary>
        /// Lets Start block until the first CreateNamedPipe call has returned.
        /// </summary>
        private AutoResetEvent serverThreadSynchronizer;
        private log4net.ILog logger;

        public event MessageReceivedEventHandler OnMessageReceived;

        /// <summary>
        /// SetMaxThreads applies to the whole process, not just this server. Each connected client
        /// holds a pool thread while it is read.
        /// </summary>
        public PipeServer(String pipePath)
        {
            // Making sure thread pool is set up to enough thread for every client to work with GUI
            ThreadPool.SetMaxThreads(MAX_SERVER_THREADS, MAX_SERVER_THREADS);

            OnMessageReceived = null;
            serverThread = null;
            stopPipeServer = false;
            this.pipeName = pipePath;
            serverThreadSynchronizer = new AutoResetEvent(false);
            logger = log4net.LogManager.GetLogger(typeof(PipeServer));
        }

        /// <summary>
        /// Returns after the first pipe instance has been attempted, even if its creation failed,
        /// because the event is set either way.
        /// </summary>
        public void Start()
        {
            serverThreadSynchronizer.Reset(); // Any thread calling WaitOne() will be block until Set()
            this.serverThread = new Thread(new ThreadStart(this.WaitForClient));
            this.serverThread.IsBackground = true; // so it will exit when main app will exit
            this.serverThread.Start();
            // Wait untill pipe created - otherwise it can be a race
            this.serverThreadSynchronizer.WaitOne();
        }

        // IsRunning property
        public Boolean IsRunning
        {
            get { return ((null != this.serverThread) && (true == this.serverThread.IsAlive)); }
        }

        // This method will create a named pipe, wait for a single client to connect, and then hand the open
        // pipe handle off to a thread pool thread that calls the ProcessClient function. During this time,
        // this pipe server thread then returns to the top of the while loop and creates a
        // new instance of the named pipe to listen for the next client.
        private void WaitForClient()
        {
            while (stopPipeServer == false)
            {
                // SECURITY_DESCRIPTOR, SECURITY_ATTRIBUTES - to set proper security for pipe
                SECURITY_DESCRIPTOR SD = default(SECURITY_DESCRIPTOR);
                InteropMethods.InitializeSecurityDescriptor(ref SD, SECURITY_DESCRIPTOR_REVISION);
                // The ACL allows the pipe to SYSTEM, the administrators and the interactive users only.
                IntPtr dacl = MarshalVariablesUtil.AllocPipeDacl();
                InteropMethods.SetSecurityDescriptorDacl(ref SD, true, dacl, false);
                SECURITY_ATTRIBUTES ssa = default(SECURITY_ATTRIBUTES);
                ssa.bInheritHandle = false;
                // SECURITY_ATTRIBUTES holds a pointer, so the descriptor is copied into unmanaged
                // memory for the call.
                ssa.lpSecurityDescriptor = MarshalVariablesUtil.AllocMemory(Marshal.SizeOf(SD));
                Marshal.StructureToPtr(SD, ssa.lpSecurityDescriptor, false);
                ssa.Length = (uint)Marshal.SizeOf(ssa);

                // Create pipe for Client to talk
                SafeFileHandle clientPipeHandle = 
                        InteropMethods.CreateNamedPipe(
                                     pipeName,
                                     PIPE_ACCESS_INBOUND,
                                     PIPE_TYPE_MESSAGE | PIPE_READMODE_MESSAGE | PIPE_WAIT,
                                     PIPE_UNLIMITED_INSTANCES,
                                     DEFAULT_TIMEOUT,
                                     MAX_BUFFER_SIZE,
                                     DEFAULT_TIMEOUT,
                                     ref ssa);
                // Set on every pass. Only Start waits on it, and an AutoResetEvent keeps at most
                // one signal.
                serverThreadSynchronizer.Set(); // Go ahead Signal for client thread so another client will
                // be able to connect to this pipe while we are waiting on the above line for a connection

                uint errorCode = InteropMethods.GetLastError();
                // Both buffers are needed only for the CreateNamedPipe call, so they are freed on
                // every pass, including when creation failed.
                Marshal.FreeHGlobal(ssa.lpSecurityDescriptor);
                Marshal.FreeHGlobal(dacl);
                if (clientPipeHandle.IsInvalid)
                {
                    logger.Info("clientPipeHandle is Invalid : " + errorCode);
                    // Creation is retried immediately, with no delay.
                    continue;
                }

                // Wait for the client..
                int m_return = InteropMethods.ConnectNamedPipe(clientPipeHandle, IntPtr.Zero /* non-overlapped */);
                errorCode = InteropMethods.GetLastError();
                // The client could have connected between the call to 
                // CreateNamedPipe and ConnectNamedPipe
                bool bIsClientConnected = ((1 == m_return) || (ERROR_PIPE_CONNECTED == errorCode));
                if (false == bIsClientConnected)
                {
                    // If not connected then close the handle
                    if (false == clientPipeHandle.IsClosed)
                    {
                        clientPipeHandle.Close();
                        clientPipeHandle = null;
                    }

                    // Goto the loop beginning to wait for next connection..
                    logger.Info("ConnectNamedPipe failed to create a connection. Last error = " + errorCode);
                    continue;
                }
                else
                {
                    // Client connected -
                    logger.Info("Client connected");
                        // Hands the handle to a pool thread so this loop can create the next
                        // instance at once.
                        OnClientConnected(clientPipeHandle);
                }
            }
        }

        private void OnClientConnected(SafeFileHandle clientPipeHandle)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessClient), clientPipeHandle);
        }

        /// <summary>
        /// Reads until a read returns zero bytes, then raises the event once with all the text. The
        /// outer loop runs at most once. If reading throws, the partial text is dropped and no
        /// event is raised.
        /// </summary>
        private void ProcessClient(object pipeHandleObj)
        {
            logger.Debug("[IN] PipeServer::ProcessClient");
            SafeFileHandle pipeHandle = (SafeFileHandle)pipeHandleObj;
            FileStream pipeStream = new FileStream(pipeHandle, FileAccess.Read,
                                                    (int)MAX_BUFFER_SIZE, false);
            byte[] buffer = new byte[MAX_BUFFER_SIZE];
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            Decoder decoder = encoding.GetDecoder(); // keeps a character split between two reads
            // Sized by GetMaxCharCount, so a full 40960-byte read plus a byte held back by the
            // decoder always fits.
            char[] chars = new char[encoding.GetMaxCharCount((int)MAX_BUFFER_SIZE)];
            int bytesRead = 0;
            string messageStr = String.Empty;

            while (stopPipeServer == false)
            {
                try
                {
                    while (true)
                    {
                        bytesRead = pipeStream.Read(buffer, 0, (int)MAX_BUFFER_SIZE);
                        if (0 == bytesRead)
                        {
                            logger.Debug("Zero bytes read from pipe client. Finishing pipe client.... [1]");
                            break;
                        }

                        messageStr += new string(chars, 0, decoder.GetChars(buffer, 0, bytesRead, chars, 0));
                        logger.Debug("Read message size : " + bytesRead);
                    }
                }
                catch (Exception e)
                {
                    logger.Error("Exception occurred while reading pipe client. Exception : " + e.Message);
                    break;
                }

                MessageReceived(messageStr);
                messageStr = String.Empty;
                break;
            }

            // Clean up everything
            if (null != pipeHandle)
            {
                if (false == pipeHandle.IsClosed)
                {
                    // Disconnect before closing so the pipe instance is released from the client
                    // side as well.
                    InteropMethods.DisconnectNamedPipe(pipeHandle);
                    pipeHandle.Close();
                }

                pipeHandle = null;
            }

            if(null != pipeStream)
            {
                pipeStream.Close();
                pipeStream = null;
            }
        }

        /// <summary>
        /// With no subscriber the message is dropped.
        /// </summary>
        private void MessageReceived(string message)
        {
            if (null != OnMessageReceived)
            {
                OnMessageReceived(message);
            }
        }
        
        /// <summary>
        /// Aborts only the listener thread. Pool threads already reading are not stopped and finish
        /// their current message.
        /// </summary>
        public void Stop()
        {
            stopPipeServer = true;
            // Trying to kill any blocked sub-thread
            if (null != serverThread)
            {
                serverThread.Abort();
                serverThread = null;
            }
        }
    }
}
