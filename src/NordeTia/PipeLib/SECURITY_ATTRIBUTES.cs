/*
 * Managed mirror of Win32 SECURITY_ATTRIBUTES, with fields in native order for marshalling.
 */
using System;

namespace NordeTia.PipeLib
{
    struct SECURITY_ATTRIBUTES
    {
        public uint Length;
        public IntPtr lpSecurityDescriptor;
        public Boolean bInheritHandle;
    }
}
