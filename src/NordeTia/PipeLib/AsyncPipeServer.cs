using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32.SafeHandles;
using NordeTia.Common;
using log4net;

namespace NordeTia.PipeLib
{
	/// <summary>
	/// Implements a message-based multi-client named pipe server.
	/// This class raises an event each time a client has finished sending its data.
	/// Multiple clients can be connected to the same server concurrently.
	/// All data received over one connection is joined into a single message.
	/// </summary>
	public class AsyncPipeServer
	{

		private const int SECURITY_DESCRIPTOR_REVISION = 1;
		private const uint PIPE_ACCESS_INBOUND = 0x00000001;
		private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
		private const uint PIPE_TYPE_MESSAGE = 0x00000004;
		private const uint PIPE_READMODE_MESSAGE = 0x00000002;
		private const uint PIPE_WAIT = 0x00000000;
		private const uint ERROR_PIPE_CONNECTED = 0x00000217;
		/// <summary>
		/// Used for the pipe's inbound buffer, for each Read, and for the stream wrapper; one Read
		/// returns at most this many bytes.
		/// </summary>
		private const int BUFFER_SIZE = 0xA000;

		[DllImport("advapi32.dll", SetLastError = true)]
		static extern int InitializeSecurityDescriptor(ref SECURITY_DESCRIPTOR pSecurityDescriptor, uint dwRevision);
		[DllImport("advapi32.dll", SetLastError = true)]
		static extern int SetSecurityDescriptorDacl(
			ref SECURITY_DESCRIPTOR pSecurityDescriptor,
			bool bDaclPresent, // specify whether a DACL is present in the security descriptor
			IntPtr pDacl, // pointer to the ACL
			bool bDaclDefaulted); // specify whether the DACL is from a default mechanism

		private Thread serverThread;

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern SafeFileHandle CreateNamedPipe(
		   string pipeName,
		   uint dwOpenMode,
		   uint dwPipeMode,
		   uint nMaxInstances,
		   uint nOutBufferSize,
		   uint nInBufferSize,
		   uint nDefaultTimeOut,
		   ref SECURITY_ATTRIBUTES lpSecurityAttributes);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern int ConnectNamedPipe(
		   SafeFileHandle hNamedPipe,
		   IntPtr lpOverlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool DisconnectNamedPipe(SafeFileHandle pHandle);

		/// <summary>
		/// This routine is called whenever a message is received from a client
		/// </summary>
		public event MessageReceivedEventHandler OnMessageReceived = null;


		private string pipeName;
		private volatile bool stopPipeServer = false;
		private AutoResetEvent serverThreadSynchronizer;

		private static readonly ILog logger = LogManager.GetLogger(typeof(AsyncPipeServer));

		/// <summary>
		/// Constructor for the named pipe class
		/// </summary>
		/// <param name="pipePath">Full path of the named pipe</param>
		public AsyncPipeServer(string pipePath)
		{
			serverThread = null;
			stopPipeServer = false;
			pipeName = pipePath;

			serverThreadSynchronizer = new AutoResetEvent(false);

		}

		/// <summary>
		/// gets a value that determines whether the thread of pipe server
		/// is started or not.
		/// </summary>
		public bool IsRunning
		{ get { return ((serverThread != null) && (serverThread.IsAlive)); } }

		/// <summary>
		/// Starts the pipe server and waits until the first pipe instance has been created.
		/// </summary>
		public void Start()
		{
			// Reset first, so WaitOne below returns only after the new thread has made its first
			// CreateNamedPipe attempt.
			serverThreadSynchronizer.Reset();

			serverThread = new Thread(WaitForClient);
			// A background thread does not keep the process alive when other threads end.
			serverThread.IsBackground = true;
			serverThread.Start();

			// Start does not return until the first pipe creation attempt is over; when it
			// succeeded, a client that connects after Start finds the pipe.
			serverThreadSynchronizer.WaitOne();

		}


		/// <summary>
		/// Each pass builds a fresh security descriptor, creates one pipe instance, blocks until a
		/// client connects, and hands that instance to a pool thread before creating the next one.
		/// </summary>
		private void WaitForClient()
		{
			while (!stopPipeServer)
			{
				SECURITY_DESCRIPTOR sd = new SECURITY_DESCRIPTOR();
				InitializeSecurityDescriptor(ref sd, SECURITY_DESCRIPTOR_REVISION);

				// The ACL allows the pipe to SYSTEM, the administrators and the interactive users only.
				IntPtr dacl = MarshalVariablesUtil.AllocPipeDacl();
				// The DACL is marked present and not defaulted, so the pipe gets exactly this ACL
				// instead of the default one.
				SetSecurityDescriptorDacl(ref sd, true, dacl, false);

				SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
				sa.bInheritHandle = false;
				sa.lpSecurityDescriptor = Marshal.AllocHGlobal(Marshal.SizeOf(sd));
				// SECURITY_ATTRIBUTES carries only a pointer, so the descriptor is copied into
				// unmanaged memory first.
				Marshal.StructureToPtr(sd, sa.lpSecurityDescriptor, false);
				sa.Length = (uint)Marshal.SizeOf(sa);

				// Inbound-only, message-type, blocking pipe; up to 255 instances, no outbound
				// buffer, and 0 for the default timeout.
				SafeFileHandle clientPipeHandle = CreateNamedPipe(
					pipeName,
					PIPE_ACCESS_INBOUND,
					PIPE_TYPE_MESSAGE | PIPE_READMODE_MESSAGE | PIPE_WAIT,
					255,
					0,
					BUFFER_SIZE,
					0,
					ref sa);

				// Read immediately so no later interop call can overwrite the last error.
				int errorCode = Marshal.GetLastWin32Error();
				// Signalled on every pass; only the first signal matters to Start, and the Reset
				// in Start clears any left over.
				serverThreadSynchronizer.Set();
				// Both blocks are freed on every pass, whether creation succeeded or failed.
				Marshal.FreeHGlobal(sa.lpSecurityDescriptor);
				Marshal.FreeHGlobal(dacl);

				// A creation failure ends the thread, and IsRunning then reports false.
				if (clientPipeHandle.IsInvalid)
				{
					logger.Error("Cannot create PipeServer. Error code = " + errorCode.ToString());
					return;
				}

				// Blocking connect with no OVERLAPPED structure; the check below treats only a
				// return of 1 as success.
				int success = ConnectNamedPipe(clientPipeHandle, IntPtr.Zero);
				errorCode = Marshal.GetLastWin32Error();

				// If ConnectNamedPipe returns 0 and GetLastError returns
				// ERROR_PIPE_CONNECTED (535), the client is already connected.
				// If this happens, the pipe server needs to connect to the client again.
				if ((success != 1) && (errorCode != ERROR_PIPE_CONNECTED))
				{
					// On failure this instance is closed and the loop creates a fresh one.
					if (!clientPipeHandle.IsClosed)
					{
						clientPipeHandle.Close();
						clientPipeHandle = null;
					} // if (!clientPipeHandle.IsClosed) {
					logger.Info("ConnectNamedPipe failed to create a connection. Last error = " + errorCode.ToString());
					continue;
				} // if ((success != 1) && (errorCode != ERROR_PIPE_CONNECTED)) {

				// From here on the worker owns the handle and disconnects and closes it.
				OnClientConnected(clientPipeHandle);


			} // while (!stopPipeServer) {


		}


		// This routine is called whenever a client is connected with the server
		private void OnClientConnected(SafeFileHandle clientPipeHandle)
		{
			// Run these methods asynchronously in different threads from the thread pool.
			// Thus the server thread can wait for the next client connection.
			ThreadPool.QueueUserWorkItem(ProcessClient, clientPipeHandle);
		} // private void OnClientConnected(SafeFileHandle clientPipeHandle) {



		/// <summary>
		/// Reads all data sent by the underlying client and passes it on as one message.
		/// Once the client has finished sending the data, the client pipe is disconnected.
		/// </summary>
		/// <param name="pipeHandleObj">SafeFileHandle which is the object of the client pipe handle.</param>
		private void ProcessClient(object pipeHandleObj)
		{
			SafeFileHandle clientPipeHandle = (SafeFileHandle)pipeHandleObj;
			// isAsync is false, which matches a pipe created without FILE_FLAG_OVERLAPPED.
			FileStream pipeStream = new FileStream(clientPipeHandle, FileAccess.Read, BUFFER_SIZE, false);

			byte[] buffer = new byte[BUFFER_SIZE];
			UTF8Encoding utf8Encoding = new UTF8Encoding();
			Decoder utf8Decoder = utf8Encoding.GetDecoder(); // keeps a character split between two reads
			// Sized for the worst case of one full buffer, so GetChars can never run past the
			// array.
			char[] chars = new char[utf8Encoding.GetMaxCharCount(BUFFER_SIZE)];

			int bytesRead = 0;
			string message = "";

			try
			{
				while (!stopPipeServer)
				{
					bytesRead = pipeStream.Read(buffer, 0, BUFFER_SIZE);

					// A read of 0 bytes means the client closed its end; everything joined so far
					// is the message.
					if (bytesRead == 0)
						break;

					// Text from every read is appended, so all writes made over one connection
					// arrive as one string.
					message += new string(chars, 0, utf8Decoder.GetChars(buffer, 0, bytesRead, chars, 0));
				} // while (!stopPipeServer) {

				// Also raised when the loop ended because of Stop or when nothing was read, so
				// handlers can receive partial or empty text.
				MessageReceived(message);
				message = "";

			}
			catch (Exception ex)
			{
				// Text collected before a failed read is never delivered; the handle is still
				// disconnected and closed below.
				logger.Error("Exception occurred while reading pipe client. Exception : " + ex.ToString());
			}

			if (clientPipeHandle != null)
			{
				if (!clientPipeHandle.IsClosed)
				{
					// The connection is disconnected before the handle is closed.
					DisconnectNamedPipe(clientPipeHandle);
					clientPipeHandle.Close();
				} // if (!clientPipeHandle.IsClosed) {
				clientPipeHandle = null;
			} // if (clientPipeHandle != null) {

			if (pipeStream != null)
			{
				pipeStream.Close();
				pipeStream = null;
			}
		} // private void ProcessClient(object pipeHandleObj) {

		/// <summary>
		/// An internal method invoked when a message is being received by the pipe
		/// from any given client.
		/// </summary>
		/// <param name="message">The string message received by the pipe from the client.</param>
		private void MessageReceived(string message)
		{
			logger.Debug("========================================");
			logger.Debug("Message received in pipe : " + pipeName);
			logger.Debug(message);
			logger.Debug("========================================");

			// Copied to a local, so an unsubscribe between the null check and the call cannot lead
			// to a call through null.
			MessageReceivedEventHandler handler = OnMessageReceived;
			if (handler != null)
				handler(message);

		} // private void MessageReceived(string message) {


		/// <summary>
		/// shutdowns the thread, if it has been started.
		/// </summary>
		public void Stop()
		{
			// The accept loop checks this flag before each new instance, and workers check it
			// between reads.
			stopPipeServer = true;

			if (serverThread != null)
			{
				serverThread.Abort();
				serverThread = null;
			} // if (serverThread != null) {

		} // public void Stop() {



	} // public class AsyncPipeServer {

}
