/*
 * Win32 SECURITY_ATTRIBUTES mirror; native callers expect nLength set to its byte size.
 */
using System;

namespace NordeTia.Utils
{
    struct SECURITY_ATTRIBUTES
    {
        public uint nLength;
        public IntPtr lpSecurityDescriptor;
        public Boolean bInheritHandle;
    }
}
