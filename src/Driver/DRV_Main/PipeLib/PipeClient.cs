/*
 * Sends one byte message to a named pipe per call: SendMessage opens the pipe through
 * GetPipeHandle, which calls Connect and retries while the pipe is busy or not yet present, then
 * escapes quotes inside element text before writing. Each call opens its own write-only handle and
 * closes it after the write, so no connection is kept between calls; only the pipe name and logger
 * are shared. Failures are logged and reported as null handles or a false result rather than
 * thrown.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using Microsoft.Win32.SafeHandles;
using System.Diagnostics;
using NordeTia.Common;
using NordeTia.PipeLib;

namespace PipeLib
{
    public class PipeClient
    {
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint FILE_SHARE_NONE = 0;
        private const uint OPEN_EXISTING = 3;
        private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        private const uint MAX_BUFFER_SIZE = 40960;

        private string pipeName;
        private log4net.ILog logger;

        public PipeClient(string pipeName)
        {
            this.pipeName = pipeName;
            this.logger = log4net.LogManager.GetLogger(typeof(PipeClient));
        }

        private SafeFileHandle GetPipeHandle()
        {
            uint errorCode = 0; // ERROR_SUCCESS
            SafeFileHandle pipeHandle = Connect(out errorCode);
            // Implementing retry mechanism for pipe connections
            int retryCount = 1;
            int maxRetryCount = 10;
            int sleepMilliSeconds = 500; // 0.5 seconds
            // Retries only for a busy or missing pipe; after an exception Connect reports 0, which
            // ends the loop. The counter starts at 1 with a limit of 10, so there are up to 10
            // retries (11 attempts, about five seconds of sleeping) before the last result,
            // possibly null, is returned.
            while (errorCode == (uint)Win32ErrorCode.ERROR_PIPE_BUSY || errorCode == 2 /*The system cannot find the file specified.*/)
            {
                if (retryCount > maxRetryCount)
                {
                    retryCount = 1;
                    break;
                }

                logger.Info("Rertrying for " + retryCount + " times....");
                retryCount++;
                System.Threading.Thread.Sleep(sleepMilliSeconds);
                pipeHandle = Connect(out errorCode);
            }

            return pipeHandle;
        }

        /// <summary>
        /// Makes one attempt to open an existing pipe for writing, unshared and synchronous;
        /// returns null on failure, setting errorCode from GetLastError only when CreateFile gives
        /// an invalid handle.
        /// </summary>
        public SafeFileHandle Connect(out uint errorCode)
        {
            SafeFileHandle pipeHandle = null;
            errorCode = 0; // ERROR_SUCCESS
            logger.Info("Connecting to pipeName=" + this.pipeName);

            try
            {
                pipeHandle = InteropMethods.CreateFile(
                                    this.pipeName,
                                    GENERIC_WRITE,
                                    FILE_SHARE_NONE,
                                    IntPtr.Zero,
                                    OPEN_EXISTING,
                                    0,
                                    IntPtr.Zero);

                if ((null != pipeHandle) && (true == pipeHandle.IsInvalid))
                {
                    errorCode = InteropMethods.GetLastError();
                    logger.Info("CreateFile() returns invalid handle!!! GetLastError() = " + errorCode);
                    return null;
                }
                else
                {
                    return pipeHandle;
                }
            }
            catch (Exception e)
            {
                // errorCode stays 0 here, so GetPipeHandle does not retry after an exception.
                pipeHandle = null;
                logger.Info(e.Message + " : GetLastError() = " + InteropMethods.GetLastError());
                return null;
            }
        }

        /// <summary>
        /// Regex callback for SendMessage: group 1 is the text between '&gt;' and '&lt;', whose
        /// quotes become &amp;quot; and &amp;apos; before the brackets are put back, e.g.
        /// &gt;it's&lt; becomes &gt;it&amp;apos;s&lt;.
        /// </summary>
        private string ReplaceQuotes(Match m)
        {
            string x = m.Groups[1].Value;
            x = x.Replace("\"", "&quot;");
            x = x.Replace("'", "&apos;");
            return ">" + x + "<";
        }

        /// <summary>
        /// Returns true only after the message is written and flushed; a null handle, a null
        /// message or any exception gives false.
        /// </summary>
        public bool SendMessage(byte[] byteMessage)
        {
            FileStream fileStream     = null;
            bool       isSuccess      = false;
            SafeFileHandle pipeHandle = GetPipeHandle();

            fileStream = null;
            isSuccess  = false;

            try 
            {
                if (null != pipeHandle)
                {
                    logger.Info("Successfully connected");
                    // Prepare message for write

                    if (null != byteMessage)
                    {
                        string strMesg = System.Text.Encoding.UTF8.GetString(byteMessage);
                        // Only runs of two or more characters without angle brackets between '>'
                        // and '<' are rewritten, so quotes inside tags keep their form.
                        string finalMessage = Regex.Replace(strMesg, @">([^<>]+[^<>])<", ReplaceQuotes);
                        byteMessage = System.Text.Encoding.UTF8.GetBytes(finalMessage);
                        logger.Info("Sending Message = [" + System.Text.Encoding.UTF8.GetString(byteMessage) + "]");

                        // Open Stream for write
                        fileStream = new FileStream(pipeHandle, FileAccess.Write,
                                                            Convert.ToInt32(MAX_BUFFER_SIZE), false);

                        // Send Message and close the stream
                        fileStream.Write(byteMessage, 0, byteMessage.Length);
                        logger.Info("Message sent successfully!");
                        fileStream.Flush();
                        logger.Debug("Buffer flushed!");
                        // The variables are nulled here so the catch block does not close them
                        // again if a later step throws.
                        pipeHandle.Close();
                        pipeHandle = null;
                        fileStream.Dispose();
                        fileStream.Close();
                        fileStream = null;
                        isSuccess  = true;
                    }
                }
                else
                {
                    logger.Info("Failed to send message!");
                    isSuccess = false;
                }
            }
            catch (Exception e)
            {
                // Failures in stream setup, write or flush land here; whatever was opened is
                // closed before false is returned.
                logger.Info("Exception 2 : " + e.Message);
                if (null != pipeHandle)
                {
                    pipeHandle.Close();
                    pipeHandle = null;
                }

                if (null != fileStream)
                {
                    fileStream.Dispose();
                    fileStream.Close();
                    fileStream = null;
                }

                isSuccess = false;
            }

            return isSuccess;
        }
    }

}
