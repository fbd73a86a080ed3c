/*
 * Declares the callback signatures, status enums and Win32 interop struct layouts shared across
 * the library's namespaces. The structs are plain data for marshaling to native calls, and the two
 * SECURITY_ATTRIBUTES definitions in different namespaces have the same field layout.
 */
using System;
using System.Runtime.InteropServices;
using NordeTia.Common;

namespace NordeTia
{
    public delegate void RegistryChangeHandler(Object sender, string message);
    public delegate void PrinterDriverInfoHandler(Object sender, string regKey);
    public delegate void DeviceDiscoveryHandler(DeviceUniqueInfo deviceUniqueInfo);
    public enum NordeTiaDeviceControllerErrorCode { Error, ServiceError, CommunicationError, ParameterError };

    public enum PrinterDriverInfoRegistryStatusType
    {
        Unchanged,
        Added,
        Deleted
    };
}
namespace NordeTia.FileTransfer
{
    /// <summary>
    /// Mirrors the Win32 SECURITY_ATTRIBUTES layout, where Length is expected to hold the struct's
    /// marshaled size, typically from Marshal.SizeOf.
    /// </summary>
    public struct SECURITY_ATTRIBUTES
    {
        public UInt32 Length;
        public IntPtr lpSecurityDescriptor;
        public bool bInheritHandle;
    }
}
namespace NordeTia.Eventing
{
    internal enum SubscriptionMessageType { ADD, DESTROY };
    internal delegate void SubscriptionResultHandler(SubscriptionResultMessage message);

    public delegate void EventSinkEventHandler(Object sender, EventSinkEventArgs e);
    public delegate void EventListenerStatusHandler(EventingType eventingType, ErrorStateType errorStateType);
    public delegate void JobStatusEventHandler(KDJobManagement.job_status_informationEvent1 event1);
    public delegate void DeviceAlertEventHandler(KDDeviceStatus.device_alert_informationEvent1 event1);
}

namespace NordeTia.Common
{
    public enum ScanEventType { ScannerStatusSummary, ScannerStatusCondition, ScanAvailable };
    public enum PrinterPortType { Unknown, USB, TCP_IP, WSD, IPP_IPPS };
    public enum EventingType { JOB_STATUS, DEVICE_ALERT };
    public enum ErrorStateType { NOERROR, OpeningEventSink, SubscriptionSucceeded, ErrorOccurred, EventSinkOpened, UnknownStateType, Closed };
    public enum EventSinkEvent { Opening, Opened, Faulted, Closed, SubscribeFailed, UnsubscribeFailed };

    /// <summary>
    /// Ordinal values 0 to 3 follow the Win32 impersonation level order, so they can be passed
    /// straight to native token calls.
    /// </summary>
    internal enum SECURITY_IMPERSONATION_LEVEL { SecurityAnonymous, SecurityIdentification, SecurityImpersonation, SecurityDelegation }
    /// <summary>
    /// TokenPrimary is pinned to 1, so TokenImpersonation becomes 2, matching the native TOKEN_TYPE
    /// numbering rather than starting at 0.
    /// </summary>
    internal enum TOKEN_TYPE { TokenPrimary = 1, TokenImpersonation }

    public static class NordeTiaLogKeyword
    {
        public const string GARTEDOR_DEBUG = "GARTEDOR_DEBUG";
        public const string GARTEDOR_INFO = "GARTEDOR_INFO";
        public const string GARTEDOR_WARN = "GARTEDOR_WARN";
        public const string GARTEDOR_ERROR = "GARTEDOR_ERROR";
    };

    public struct SECURITY_ATTRIBUTES
    {
        public uint Length;
        public IntPtr lpSecurityDescriptor;
        public bool bInheritHandle;
    }

    /// <summary>
    /// Receives the handles and IDs of a newly created process, and the caller owns both handles
    /// and must close them.
    /// </summary>
    public struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }

    public struct SID_AND_ATTRIBUTES
    {
        public IntPtr Sid;

        [MarshalAs(UnmanagedType.U4)]
        public uint Attributes;
    }

    public struct TOKEN_GROUPS
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint GroupCount;

        /// <summary>
        /// SizeConst = 1 marshals only the first entry inline; native TOKEN_GROUPS is
        /// variable-length, so when GroupCount is 3, entries two and three lie past this struct in
        /// unmanaged memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SID_AND_ATTRIBUTES[] Groups;
    }

    public struct TOKEN_USER
    {
        public SID_AND_ATTRIBUTES User;
    }

    /// <summary>
    /// Matches the native ACL header: AclSize counts the header plus the ACEs that follow it, and
    /// the Sbz fields are reserved padding.
    /// </summary>
    public struct ACL
    {
        public Byte AclRevision;
        public Byte Sbz1;
        public UInt16 AclSize;
        public UInt16 AceCount;
        public UInt16 Sbz2;
    }
}
