/*
 * Win32 WTS_SESSION_INFO mirror; the station name is marshalled as an ANSI string pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace NordeTia.Utils
{
    struct WTS_SESSION_INFO
    {
        public UInt32 SessionID;
        [MarshalAs(UnmanagedType.LPStr)]
        public String WinStationName;
        public WTS_CONNECTSTATE_CLASS State;
    }
}
