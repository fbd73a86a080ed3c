using System;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using Microsoft.Win32.SafeHandles;

namespace NordeTia.Common
{
    /// <summary>
    /// Absolute-form SECURITY_DESCRIPTOR header. Its pointer fields are IntPtr, so the struct size
    /// follows the process bitness.
    /// </summary>
    public struct SECURITY_DESCRIPTOR
    {
        public byte Revision;
        public byte Sbz1;
        public ushort Control;
        public IntPtr Owner;
        public IntPtr Group;
        public IntPtr Sacl;
        public IntPtr Dacl;
    }

    /// <summary>
    /// Win32 functions used by the pipe library (PipeLib.PipeServer, PipeLib.PipeClient)
    /// </summary>
    public static class InteropMethods
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern SafeFileHandle CreateFile(string pipeName, uint dwDesiredAccess, uint dwShareMode,
            IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplate);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern SafeFileHandle CreateNamedPipe(string pipeName, uint dwOpenMode, uint dwPipeMode,
            uint nMaxInstances, uint nOutBufferSize, uint nInBufferSize, uint nDefaultTimeOut,
            ref SECURITY_ATTRIBUTES lpSecurityAttributes);

        /// <summary>
        /// Returns nonzero on success. SetLastError lets Marshal.GetLastWin32Error report the
        /// reason for a zero.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int ConnectNamedPipe(SafeFileHandle hNamedPipe, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool DisconnectNamedPipe(SafeFileHandle hNamedPipe);

        [DllImport("kernel32.dll")]
        public static extern uint GetLastError();

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int InitializeSecurityDescriptor(ref SECURITY_DESCRIPTOR pSecurityDescriptor, uint dwRevision);

        /// <summary>
        /// With bDaclPresent true, pDacl is the ACL applied to the object. A null pDacl in that
        /// case puts no access restriction on it.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int SetSecurityDescriptorDacl(ref SECURITY_DESCRIPTOR pSecurityDescriptor,
            bool bDaclPresent, IntPtr pDacl, bool bDaclDefaulted);
    }

    public static class MarshalVariablesUtil
    {
        public static IntPtr AllocMemory(int size)
        {
            return Marshal.AllocHGlobal(size);
        }

        /// <summary>
        /// The ACL of the pipe servers, allocated with AllocMemory (freed by the caller): the pipe is allowed to SYSTEM
        /// (this service, the language monitor in the spooler), the administrators and the interactive users (the
        /// status monitor in the user's session) only.
        /// </summary>
        public static IntPtr AllocPipeDacl()
        {
            // SY and BA get generic all. IU gets generic read and write only, so a user session
            // can talk on the pipe but not change it.
            RawAcl acl = new RawSecurityDescriptor("D:(A;;GA;;;SY)(A;;GA;;;BA)(A;;GRGW;;;IU)").DiscretionaryAcl;
            byte[] aclBytes = new byte[acl.BinaryLength];
            acl.GetBinaryForm(aclBytes, 0);
            // The ACL is copied into unmanaged memory so its address stays fixed while a security
            // descriptor points at it. Release it with Marshal.FreeHGlobal.
            IntPtr dacl = AllocMemory(aclBytes.Length);
            Marshal.Copy(aclBytes, 0, dacl, aclBytes.Length);
            return dacl;
        }
    }
}
