/*
 * Native SID pointer plus attribute flags marshalled as a four-byte unsigned value.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace NordeTia.Utils
{
    struct SID_AND_ATTRIBUTES
    {
        public IntPtr Sid;
        [MarshalAs(UnmanagedType.U4)]
        public uint Attributes;
    }
}
