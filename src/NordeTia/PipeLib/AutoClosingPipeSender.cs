using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32.SafeHandles;
using System.Text.RegularExpressions;
using log4net;

namespace NordeTia.PipeLib
{
	/// <summary>
	/// Wrapper class to aid in communication with a server pipe.
	/// The connection is established and closed automatically.
	/// </summary>
	public class AutoClosingPipeSender
	{
		private const uint GENERIC_WRITE = 0x40000000;
		private const int OPEN_EXISTING = 3;
		private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
		/// <summary>
		/// Same size as the server's buffer; here it only sizes the FileStream wrapper.
		/// </summary>
		private const int BUFFER_SIZE = 0xA000;

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern SafeFileHandle CreateFile(
		   string pipeName,
		   uint dwDesiredAccess,
		   uint dwShareMode,
		   IntPtr lpSecurityAttributes,
		   uint dwCreationDisposition,
		   uint dwFlagsAndAttributes,
		   IntPtr hTemplate);

		private string pipeName;
		private static readonly ILog logger = LogManager.GetLogger(typeof(AutoClosingPipeSender));

		/// <summary>
		/// Constructor for the AutoClosingPipeSender.
		/// </summary>
		/// <param name="pipeName">Name of the pipe to connec to.</param>
		public AutoClosingPipeSender(string pipeName)
		{
			this.pipeName = pipeName;
		}

		/// <summary>
		/// Retries only while the error is ERROR_PIPE_BUSY: up to 10 retries 500 ms apart, about 5
		/// s in all; any other error returns null at once.
		/// </summary>
		private SafeFileHandle GetPipeHandle()
		{
			uint errorCode;
			SafeFileHandle handle = Connect(out errorCode);

			int count = 1;
			int MAX_RETRY_COUNT = 10;
			int interval = 500; // Milliseconds

			while (errorCode == (uint)Win32ErrorCode.ERROR_PIPE_BUSY)
			{
				if (count > MAX_RETRY_COUNT)
				{
					count = 1;
					break;
				} // if (count > MAX_RETRY_COUNT) {

				logger.Info("Retrying connection for (" + count.ToString() + ") times....");
				count++;

				// Sleep for sometime before trying again to aquire the connection.
				// During this time pipe server can create its client again, so that 
				// server can serve this client.
				Thread.Sleep(interval);
				handle = Connect(out errorCode);
			} // while (errorCode == ((uint)Win32ErrorCode.ERROR_PIPE_BUSY)) {

			return handle;

		} // private SafeFileHandle GetPipeHandle() {



		/// <summary>
		/// communicates with the specified named pipe.
		/// </summary>
		/// <param name="errorCode">output param to help the caller to determine the error state.
		/// <para>Eg: ERROR_PIPE_BUSY, if the file (pipe) is handling another client request</para>
		/// <para>Reference : http://msdn.microsoft.com/en-us/library/windows/desktop/aa365467(v=vs.85).aspx#pipe_busy </para>
		/// </param>
		/// <returns>returns a SafeFileHandle object of the specified named pipe.</returns>
		public SafeFileHandle Connect(out uint errorCode)
		{
			SafeFileHandle pipeHandle = null;
			// errorCode stays 0 on success and when an exception is thrown, so both end the
			// busy-retry loop.
			errorCode = 0;
			try
			{
				// Write-only with no sharing, and OPEN_EXISTING means the call fails rather than
				// creating a file when no server pipe exists.
				pipeHandle = CreateFile(pipeName, GENERIC_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);

				// An invalid handle becomes null plus errorCode, so callers only need to test for
				// null.
				if ((pipeHandle != null) && (pipeHandle.IsInvalid))
				{
					int errCode = Marshal.GetLastWin32Error();
					logger.Error("Cannot connect to pipe server! Error code = " + errCode.ToString());
					errorCode = (uint)errCode;
					return null;
				} // if ((pipeHandle != null) && (pipeHandle.IsInvalid)) {

				return pipeHandle;
			} // try
			catch (Exception ex)
			{
				pipeHandle = null;
				logger.Error("Exception occurred while connecting to pipe server (" + pipeName + ")!  Error code = " + Marshal.GetLastWin32Error().ToString() + "\nException message : " + ex.ToString());
				return null;
			} // catch (Exception ex) {

		} // public SafeFileHandle Connect(out uint errorCode) {


		/// <summary>
		/// Gets the text between '&gt;' and '&lt;' and turns quotes into entities, e.g. &gt;it's
		/// "x"&lt; becomes &gt;it&amp;apos;s &amp;quot;x&amp;quot;&lt;.
		/// </summary>
		private string ReplaceQuotes(Match m)
		{
			string x = m.Groups[1].Value;
			x = x.Replace("\"", "&quot;");
			x = x.Replace("'", "&apos;");
			return ">" + x + "<";

		} // private string ReplaceQuotes(Match m) {


		/// <summary>
		/// This class helps to connect to a named pipe (provided in the constructor) and sends
		/// the message (provided in the arguments) to the listening named pipe server.
		/// </summary>
		/// <param name="byteMessage">value:byte[] that needs to be send to the pipe client. Also
		/// supports <see cref="UTF8Encoding"/></param>
		/// <returns>Returns true, if the message has been succesfully sent to the appropriate 
		/// listenig named pipe server. Returns false, otherwise.</returns>
		/// <example>
		/// UTF8Encoding encoding = new UTF8Encoding();
		/// AutoClosingPipeSender pipeSender = new AutoClosingPipeSender(pipePath);
		/// pipeSender.SendMessage(encoding.GetBytes(xmlString));
		/// </example>
		/// <seealso cref="UTF8Encoding"/>
		public bool SendMessage(byte[] byteMessage)
		{
			FileStream pipeStream = null;
			SafeFileHandle pipeHandle = GetPipeHandle();

			try
			{
				// A null handle means the busy retries ran out or the connect failed in another
				// way.
				if (pipeHandle == null)
				{
					logger.Error("Unable to connect to pipe server!");
					return false;
				} // if (pipeHandle == null) {

				if (byteMessage != null)
				{
					// The pattern needs at least two characters between '>' and '<', so a
					// one-character text node is left unchanged; text inside tags, such as
					// attribute values, is never matched.
					string xmlString = Regex.Replace(Encoding.UTF8.GetString(byteMessage), @">([^<>]+[^<>])<", new MatchEvaluator(ReplaceQuotes));
					// Re-encoded after escaping, so the bytes written can be longer than the bytes
					// passed in.
					byteMessage = Encoding.UTF8.GetBytes(xmlString);
					logger.Debug("========================================");
					logger.Debug("Sending message to pipe " + pipeName);
					logger.Debug(Encoding.UTF8.GetString(byteMessage));

					pipeStream = new FileStream(pipeHandle, FileAccess.Write, BUFFER_SIZE, false);
					pipeStream.Write(byteMessage, 0, byteMessage.Length);
					pipeStream.Flush();

					// Closing right after the flush ends the connection, which is how
					// AsyncPipeServer's reader detects the end of the message.
					pipeHandle.Close();
					pipeHandle = null;

					pipeStream.Dispose();
					pipeStream.Close();
					pipeStream = null;

					logger.Debug("Message sent!");
					logger.Debug("========================================");
					return true;

				} // if (byteMessage != null) {
				else
				{
					logger.Error("message is null. No message to send.");
					return false;
				} // else {

			}
			catch (Exception ex)
			{
				logger.Error("Exception occurred while sending message to pipe server. \nException message : " + ex.ToString());
				if (pipeHandle != null)
				{
					pipeHandle.Close();
					pipeHandle = null;
				} // if (pipeHandle != null) {

				if (pipeStream != null)
				{
					pipeStream.Dispose();
					pipeStream.Close();
					pipeStream = null;
				}

				return false;
			} // catch (Exception ex) {
		} // public bool SendMesssage(byte[] byteMessage) {


	} // public class AutoClosingPipeSender {
}
