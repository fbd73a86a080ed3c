using System;

namespace NordeTia
{
    /// <summary>
    /// A device web-service call of a controller (DeviceInfoController, JobStatusController) failed.
    /// </summary>
    public class NordeTiaDeviceControllerException : Exception
    {
        private NordeTiaDeviceControllerErrorCode errorCode;

        /// <summary>
        /// The message reads "&lt;errorCode&gt; : &lt;inner message&gt;", or "&lt;errorCode&gt; : "
        /// when innerException is null; callers can branch on ErrorCode instead of parsing the
        /// text.
        /// </summary>
        public NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode errorCode, Exception innerException)
            : base(errorCode.ToString() + " : " + (innerException == null ? "" : innerException.Message), innerException)
        {
            this.errorCode = errorCode;
        }

        public NordeTiaDeviceControllerErrorCode ErrorCode
        {
            get { return errorCode; }
        }
    }
}
