/*
 * Starts a command line on the interactive user's desktop and reads that user's SID by borrowing
 * the token of an explorer process in the active session. Both public entry points list sessions
 * with WTSEnumerateSessions and choose the explorer process whose session is active. They then
 * turn its token into a primary token through GetPrimaryToken. LaunchProcess adds the user's
 * environment block and calls CreateProcessAsUser, while GetSID queries the token's user. Win32
 * failures are logged and reported as false or an empty string, but an ArgumentException from a
 * vanished process id propagates.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace NordeTia.Utils
{
    public class UserDomainUtil
    {
        /* ShowWindow() Commands */
        private const Int16 SW_SHOW = 5;
        /// <summary>
        /// Access rights and flags with their Windows SDK values, passed to the token and process
        /// calls below.
        /// </summary>
        private const UInt32 TOKEN_QUERY = 0x0008;
        private const UInt32 TOKEN_DUPLICATE = 0x0002;
        private const UInt32 TOKEN_ASSIGN_PRIMARY = 0x00000001;
        private const int GENERIC_ALL_ACCESS = 0x10000000;
        private const int STARTF_USESHOWWINDOW = 0x00000001;
        private const int STARTF_FORCEONFEEDBACK = 0x00000040;
        /// <summary>
        /// Needed because CreateEnvironmentBlock produces a Unicode block; without it the child
        /// would read the block as ANSI.
        /// </summary>
        private const uint CREATE_UNICODE_ENVIRONMENT = 0x00000400;

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error return the failure code that is logged
        /// afterwards.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "CreateProcessAsUser", SetLastError = true)]
        private extern static bool CreateProcessAsUser(IntPtr hToken, string lpApplicationName, string lpCommandLine, ref SECURITY_ATTRIBUTES lpProcessAttributes,
        ref SECURITY_ATTRIBUTES lpThreadAttributes, bool bInheritHandles, uint dwCreationFlags, IntPtr lpEnvironment, string lpCurrentDirectory, ref STARTUPINFO lpStartupInfo,
        out PROCESS_INFORMATION lpProcessInformation);

        [DllImport("advapi32.dll", EntryPoint = "DuplicateTokenEx", SetLastError = true)]
        private extern static bool DuplicateTokenEx(IntPtr hExistingToken, uint dwDesiredAccess, ref SECURITY_ATTRIBUTES lpThreadAttributes,
        int ImpersonationLevel, int dwTokenType, ref IntPtr phNewToken);

        [DllImport("advapi32.dll", EntryPoint = "OpenProcessToken", SetLastError = true)]
        private extern static bool OpenProcessToken(IntPtr ProcessHandle, uint DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("userenv.dll", EntryPoint = "CreateEnvironmentBlock", SetLastError = true)]
        private extern static bool CreateEnvironmentBlock(ref IntPtr lpEnvironment, IntPtr hToken, bool bInherit);

        [DllImport("userenv.dll", EntryPoint = "DestroyEnvironmentBlock", SetLastError = true)]
        private extern static bool DestroyEnvironmentBlock(IntPtr lpEnvironment);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private extern static bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// The string it returns is allocated by the system and must be released with LocalFree, as
        /// GetSID does.
        /// </summary>
        [DllImport("advapi32", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool ConvertSidToStringSid(IntPtr pSID, out IntPtr ptrSid);

        /// <summary>
        /// Used twice in GetSID: first to learn the buffer size, then to fill the buffer.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "GetTokenInformation", SetLastError = true)]
        private extern static bool GetTokenInformation(
             IntPtr TokenHandle,
             TOKEN_INFORMATION_CLASS TokenInformationClass,
             IntPtr TokenInformation,
             uint TokenInformationLength,
             ref uint ReturnLength);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LocalFree(IntPtr hMem);

        /// <summary>
        /// The array it returns must be released with WTSFreeMemory.
        /// </summary>
        [DllImport("wtsapi32.dll")]
        static extern bool WTSEnumerateSessions(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.U4)] uint reserved,
            [MarshalAs(UnmanagedType.U4)] uint version,
            out IntPtr ppSessionInfo,
            [MarshalAs(UnmanagedType.U4)] out uint pCount);

        [DllImport("wtsapi32.dll")]
        static extern void WTSFreeMemory(IntPtr pMemory);

        /// <summary>
        /// Returns CreateProcessAsUser's result and keeps no handle to the new process.
        /// </summary>
        private static bool LaunchProcessAsUser(string cmdLine, IntPtr token,
        IntPtr envBlock)
        {
            var ret = false;
            var pi = new PROCESS_INFORMATION();
            var saProcess = new SECURITY_ATTRIBUTES();
            var saThread = new SECURITY_ATTRIBUTES();
            // Win32 requires nLength to hold the structure size before the structures are passed.
            saProcess.nLength = (uint)Marshal.SizeOf(saProcess);
            saThread.nLength = (uint)Marshal.SizeOf(saThread);

            var si = new STARTUPINFO();
            si.cb = (uint)Marshal.SizeOf(si);
            // Targets the interactive window station's default desktop, so the window appears to
            // the logged-on user.
            si.lpDesktop = "WinSta0\\Default";
            // wShowWindow is honoured only because STARTF_USESHOWWINDOW is set.
            si.dwFlags = STARTF_USESHOWWINDOW | STARTF_FORCEONFEEDBACK;
            si.wShowWindow = SW_SHOW;

            //
            // Create process as user using the new token
            //
            ret = CreateProcessAsUser(token,
                                null,
                                cmdLine,    // command line           
                                ref saProcess,
                                ref saThread,
                                false,
                                CREATE_UNICODE_ENVIRONMENT,
                                envBlock,    // user's environment
                                null,    // current directory
                                ref si,    // startup info
                                out pi);    // process information 

            // Failure is logged with its Win32 code at Info level and reported as false.
            if (!ret)
            {
                int error = Marshal.GetLastWin32Error();
                String message = String.Format("CreateProcessAsUser Error: {0}",
                error);
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                log.Info(message);
            }
            else
            {
                // Closing these handles does not end the child; it only releases this process's
                // references to it.
                CloseHandle(pi.hProcess);
                CloseHandle(pi.hThread);
            }
            return ret;
        }

        /// <summary>
        /// Returns IntPtr.Zero if opening or duplicating the token fails, and the caller owns and
        /// must close any non-zero token.
        /// </summary>
        private static IntPtr GetPrimaryToken(int processId)
        {
            var token = IntPtr.Zero;
            var primaryToken = IntPtr.Zero;

            // Open the access token associated with the calling process. 
            Process p;
            try
            {
                // Throws ArgumentException if the process exited after it was enumerated; the
                // exception is logged and rethrown.
                p = Process.GetProcessById(processId);
            }
            catch (ArgumentException)
            {
                String message = String.Format("ProcessID {0} Not Available", processId);
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                log.Info(message);
                throw;
            }

            // TOKEN_DUPLICATE is the only right DuplicateTokenEx needs on the source token.
            if (OpenProcessToken(p.Handle,
                TOKEN_DUPLICATE,
                ref token))
            {
                var sa = new SECURITY_ATTRIBUTES();
                sa.nLength = (uint)Marshal.SizeOf(sa);

                //
                // Convert the impersonation token into Primary token
                //
                bool ret = DuplicateTokenEx(token,
                    TOKEN_ASSIGN_PRIMARY | TOKEN_DUPLICATE | TOKEN_QUERY,
                    ref sa,
                    (int)SECURITY_IMPERSONATION_LEVEL.SecurityIdentification,
                    (int)TOKEN_TYPE.TokenPrimary,
                    ref primaryToken);

                //Close the Token that was previously opened.
                CloseHandle(token);
                
                // primaryToken stays IntPtr.Zero on failure, which the callers check.
                if (!ret)
                {
                    string message = String.Format("DuplicateTokenEx Error: {0}",
                        Marshal.GetLastWin32Error());
                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                    log.Info(message);
                }
            }
            else
            {
                string message = String.Format("OpenProcessToken Error: {0}",
                    Marshal.GetLastWin32Error());
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                log.Info(message);
            }
            // Disposed on every path that reaches here.
            p.Dispose();

            // We'll Close this token after it is used.
            return primaryToken;
        }

        /// <summary>
        /// Returns IntPtr.Zero on failure; the launch still proceeds with that value. bInherit
        /// false builds the block from the user's profile alone.
        /// </summary>
        private static IntPtr GetEnvironmentBlock(IntPtr token)
        {
            var envBlock = IntPtr.Zero;
            bool retVal = CreateEnvironmentBlock(ref envBlock, token, false);
            if (retVal == false)
            {
                //Environment Block, things like common paths to My Documents etc.
                //Will not be created if "false"
                //It should not adversley affect CreateProcessAsUser.

                string message = String.Format("CreateEnvironmentBlock Error: {0}",
                    Marshal.GetLastWin32Error());
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                log.Info(message);
            }
            return envBlock;
        }

        /// <summary>
        /// Returns true only when CreateProcessAsUser succeeded.
        /// </summary>
        public static bool LaunchProcess(string appCmdLine)
        {
            bool status = false;
            string message;

            log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
            log.Info("executable command : " + appCmdLine);

            // An explorer process is used as the sign of a logged-on interactive user.
            Process[] explorerProcesses = Process.GetProcessesByName("explorer");
            int processId = -1;

            if (explorerProcesses.Length > 0)
            {
                string debug = string.Empty;
                int sessionID = GetActiveSessionID();

                // If several explorer processes share the active session, the last one in the
                // array wins. Each Process object is disposed as it is checked.
                for (int i = 0; i < explorerProcesses.Length; i++)
                {
                    debug += explorerProcesses[i].Id.ToString() + ", ";
                    // Example: explorer ids 4120 in session 1 and 5876 in session 2, with session
                    // 2 active, give processId 5876 and the log list "4120, 5876, ".
                    if (explorerProcesses[i].SessionId == sessionID)
                    {
                        processId = explorerProcesses[i].Id;
                    }
                    explorerProcesses[i].Dispose();
                }
                message = String.Format("LaunchProcess() - processId = {0}, Current session ID = {1} [PIDs = {2}]",
                processId, sessionID, debug);

                log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                log.Info(message);
            }
            // processId stays -1 when no explorer runs in the active session or no session is
            // active, and then nothing is launched.
            if (processId > 1)
            {
                IntPtr primaryToken = GetPrimaryToken(processId);

                // Was able to Generate the Primary Token
                if (primaryToken != IntPtr.Zero)
                {
                    // A zero block is still passed on and is destroyed only when non-zero.
                    IntPtr envBlock = GetEnvironmentBlock(primaryToken);
                    // Launch the  Process
                    status = LaunchProcessAsUser(appCmdLine, primaryToken, envBlock);
                    if (envBlock != IntPtr.Zero)
                        DestroyEnvironmentBlock(envBlock);

                    // Closed after the launch, which has already used it.
                    CloseHandle(primaryToken);
                }
            }

            return status;
        }

        /// <summary>
        /// Returns the id of the last session in the WTSActive state, or -1 if none is active.
        /// IntPtr.Zero as the server means the local machine.
        /// </summary>
        public static int GetActiveSessionID()
        {
            int sessionId = -1;

            IntPtr server = IntPtr.Zero;
            // get a list of all sessions on the system
            IntPtr pSessionInfo;
            UInt32 sessionCount;
            if (WTSEnumerateSessions(
                server,
                0,
                1,
                out pSessionInfo,
                out sessionCount) == false)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                log.Info("GetActiveSessionID() - WTSEnumerateSessions Failed.");
            }

            string debug = string.Empty;

            // Go through each session
            Int32 dataSize = Marshal.SizeOf(typeof(WTS_SESSION_INFO));
            // Walks the returned array one WTS_SESSION_INFO at a time, advancing the pointer by
            // the structure size.
            IntPtr pTemp = new IntPtr(pSessionInfo.ToInt64());
            for (int i = 0; i < sessionCount; i++)
            {
                WTS_SESSION_INFO session_info = (WTS_SESSION_INFO)Marshal.PtrToStructure(pTemp, typeof(WTS_SESSION_INFO));
                pTemp += dataSize;
                debug += string.Format("[ID: {0}, State: {1}] ", session_info.SessionID, session_info.State);

                // Sessions in any other state are only recorded in the debug string.
                if (session_info.State == WTS_CONNECTSTATE_CLASS.WTSActive) // found the active session
                {
                    sessionId = Convert.ToInt32(session_info.SessionID);
                }
            }

            // Frees the array once all entries have been copied into managed structures.
            WTSFreeMemory(pSessionInfo);
            log4net.ILog sessionLog = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
            sessionLog.Info("GetActiveSessionID() - Sessions: "+debug);
            return sessionId;
        }

        /// <summary>
        /// Picks the process the same way LaunchProcess does and returns the SID in string form, or
        /// an empty string if any step fails.
        /// </summary>
        public static string GetSID()
        {
            string sid = string.Empty;
            Process[] explorerProcesses = Process.GetProcessesByName("explorer");
            int processId = -1;

            if (explorerProcesses.Length > 0)
            {
                string debug = string.Empty;
                int sessionID = GetActiveSessionID();

                for (int i = 0; i < explorerProcesses.Length; i++)
                {
                    debug += explorerProcesses[i].Id.ToString() + ", ";
                    if (explorerProcesses[i].SessionId == sessionID)
                    {
                        processId = explorerProcesses[i].Id;
                    }
                    explorerProcesses[i].Dispose();
                }
                string message = String.Format("GetSID() - processId = {0}, Current session ID = {1} [PIDs = {2}]",
                processId, sessionID, debug);

                log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                log.Info(message);
            }
            if (processId > 1)
            {
                IntPtr primaryToken = GetPrimaryToken(processId);

                // Was able to Generate the Primary Token
                if (primaryToken != IntPtr.Zero)
                {
                    UInt32 tokenInformationLength = 0;
                    // This first call, with a zero length, is expected to fail and writes the
                    // required size into tokenInformationLength.
                    GetTokenInformation(primaryToken, TOKEN_INFORMATION_CLASS.TokenUser, IntPtr.Zero, tokenInformationLength, ref tokenInformationLength);

                    // Allocated with the exact size from the first call and released with
                    // FreeHGlobal below.
                    IntPtr tokenInformation = Marshal.AllocHGlobal((int)tokenInformationLength);
                    if( GetTokenInformation(primaryToken, TOKEN_INFORMATION_CLASS.TokenUser, tokenInformation, tokenInformationLength, ref tokenInformationLength) )
                    {
                        TOKEN_USER user = (TOKEN_USER)Marshal.PtrToStructure(tokenInformation, typeof(TOKEN_USER));
                        IntPtr pstr = IntPtr.Zero;
                        // The TOKEN_USER copy points into tokenInformation, so it must be read
                        // before that buffer is freed.
                        ConvertSidToStringSid(user.User.Sid, out pstr);
                        sid = Marshal.PtrToStringAuto(pstr);
                        // Releases the system-allocated string after its characters have been
                        // copied into sid.
                        LocalFree(pstr);
                    }
                    else
                    {
                        log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserDomainUtil));
                        log.Error("Cannot retrieve Token Information. Error code = " + Marshal.GetLastWin32Error());
                    }
                    Marshal.FreeHGlobal(tokenInformation);
                    CloseHandle(primaryToken);
                }

            }

            return sid;
        }
    }
}
