/*
 * Defines the WCF data contracts for device and service messages. They cover subscription requests
 * and responses, a device status event that carries alert, toner and input tray readings, and the
 * service's own status. Classes of public static strings hold the text values used for results,
 * alert levels, toner containers, on/off and true/false flags, paper presence and service state.
 * The three response classes derive from AbstractReponse to share its Result string. Expires is
 * the only type with logic: it turns stored text into a DateTime.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;

namespace PelriLio.Data
{
    /// <summary>
    /// Base of the response contracts. Result is a plain string, so any text received is kept as
    /// is; RESULT lists SUCCESS, INTERNAL_ERROR and NOT_READY.
    /// </summary>
    [DataContract]
    public class AbstractReponse{
        [DataMember]
        public string Result
        {
            get;
            set;
        }
    }

    /// <summary>
    /// ConnectivityCheckingInterval is a bare int with no unit or range checked here, and
    /// HostAddress is kept as unparsed text.
    /// </summary>
    [DataContract]
    public class ServiceSettingInformation{
        [DataMember]
        public int ConnectivityCheckingInterval
        {
            get;
            set;
        }

        [DataMember]
        public string HostAddress
        {
            get;
            set;
        }
    }

    [DataContract]
    public class AlertInformation{

        [DataMember]
        public string StatusIdentifier
        {
            get;
            set;
        }

        [DataMember]
        public string AlertType
        {
            get;
            set;
        }

        /// <summary>
        /// Priority is an int with no bounds enforced, and AlertType is free text that ALERT_TYPE
        /// does not constrain.
        /// </summary>
        [DataMember]
        public int Priority
        {
            get;
            set;
        }

        [DataMember]
        public DateTimeInfo DateTime
        {
            get;
            set;
        }
    }

    /// <summary>
    /// These are string constants rather than enums, so the members compared with them stay typed
    /// as string and accept any text on deserialization.
    /// </summary>
    public class RESULT {
        public static string SUCCESS = "SUCCESS";
        public static string INTERNAL_ERROR = "INTERNAL_ERROR";
        public static string NOT_READY = "NOT_READY";
    }

    //ALERT CLASS
    public class ALERT_TYPE {
        public static string ERROR = "ERROR";
        public static string WARNING = "WARNING";
        public static string NORMAL = "NORMAL";
    }

    //TONERREMAININFORMATION CLASS
    public class TONER_TYPE{
        /// <summary>
        /// Each value carries the TONER_CONTAINER_ prefix, so a TonerType compared with these
        /// constants must include it.
        /// </summary>
        public static string CYAN = "TONER_CONTAINER_CYAN";
        public static string MAGENTA = "TONER_CONTAINER_MAGENTA";
        public static string YELLOW = "TONER_CONTAINER_YELLOW";
        public static string BLACK = "TONER_CONTAINER_BLACK";
    }

    public class ON_OFF_TYPE {
        public static string ON = "ON";
        public static string OFF ="OFF";
    }


    [DataContract]
    public class TonerRemainInformation{
        [DataMember]
        public string TonerType
        {
            get;
            set;
        }

        [DataMember]
        public int Remain
        {
            get;
            set;
        }

        [DataMember]
        public string HardwareLowDetection
        {
            get;
            set;
        }
    }

    public class TRUE_FALSE_TYPE {
        public static string TRUE = "TRUE";
        public static string FALSE = "FALSE";
    }
    //INPUTTRAYREMAININFORMATION CLASS
    public class PAPER_REMAIN_EXIST_TYPE{
        public static string EMPTY = "EMPTY";
        public static string NOT_EMPTY = "NOT_EMPTY";
    }

    /// <summary>
    /// Level and PaperRemainExistType are set independently, and nothing here keeps them
    /// consistent, for example Level 0 alongside NOT_EMPTY.
    /// </summary>
    [DataContract]
    public class PaperRemain{

        [DataMember]
        public int Level
        {
            get;
            set;
        }

        [DataMember]
        public string PaperRemainExistType
        {
            get;
            set;
        }
    }

    [DataContract]
    public class InputTrayRemainInformation{
        [DataMember]
        public string GeneralName
        {
            get;
            set;
        }

        [DataMember]
        public PaperRemain PaperRemain
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The parts are raw ints rather than a DateTime, so nothing checks them. With no Order given,
    /// DataContractSerializer writes them alphabetically (Day, Hour, IsDst, Minute, Month, Second,
    /// TimeZone, Wday, Yday, Year), not in declared order.
    /// </summary>
    [DataContract]
    public class DateTimeInfo{

        [DataMember]
        public int Second
        {
            get;
            set;
        }

        [DataMember]
        public int Minute
        {
            get;
            set;
        }

        [DataMember]
        public int Hour
        {
            get;
            set;
        }


        [DataMember]
        public int Day
        {
            get;
            set;
        }

        [DataMember]
        public int Month
        {
            get;
            set;
        }

        [DataMember]
        public int Year
        {
            get;
            set;
        }

        [DataMember]
        public int Wday
        {
            get;
            set;
        }

        [DataMember]
        public int Yday
        {
            get;
            set;
        }

        [DataMember]
        public int IsDst
        {
            get;
            set;
        }

        [DataMember]
        public int TimeZone
        {
            get;
            set;
        }

    }

    //DEVICESTATUS CLASS
    [DataContract]
    public class DeviceStatus{
        [DataMember]
        public DeviceStatusInformationEvent DeviceAlertInformationEvent
        {
            get;
            set;
        }
    }

    [DataContract]
    public class DeviceStatusInformationEvent{

        [DataMember]
        public string SerialNumber
        {
            get;
            set;
        }

        [DataMember]
        public string IsOnline
        {
            get;
            set;
        }


        /// <summary>
        /// DataContractSerializer runs no constructor, so an array whose element is absent from the
        /// message stays null and should be checked before iterating.
        /// </summary>
        [DataMember]
        public AlertInformation[] AlertInformation
        {
            get;
            set;
        }

        [DataMember]
        public TonerRemainInformation[] TonerRemainInformation
        {
            get;
            set;
        }

        [DataMember]
        public InputTrayRemainInformation[] InputTrayRemainInformation
        {
            get;
            set;
        }
    }

    /// <summary>
    /// SERVICE_STOP holds the text SERVICE_SHUTDOWN, so code that matches received text must use
    /// that value, not the member name.
    /// </summary>
    public class NORDETIA_STATUS {
        public static string NETWORK_AVAILABLE = "NETWORK_AVAILABLE";
        public static string NETWORK_UNAVAILABLE = "NETWORK_UNAVAILABLE";
        public static string SERVICE_STARTED = "SERVICE_STARTED";
        public static string SERVICE_STOP = "SERVICE_SHUTDOWN";
        public static string SERVICE_ERROR = "SERVICE_ERROR";
    }

    [DataContract]
    public class NordeTiaStatus{
        private string nordetiaStatus;
       
        [DataMember]
        public string ServiceStatus{
            get
            {
                return nordetiaStatus;
            }
            set
            {
                nordetiaStatus = value;
            }
        }
    }

    /// <summary>
    /// Keeps the expiry as text and exposes it only as a DateTime. Because Value is the DataMember,
    /// serialization goes through this getter and setter rather than the private field.
    /// </summary>
    [DataContract]
    public class Expires
    {
        private string expires;

        [DataMember]
        public DateTime Value {
            get
            {
                // Text starting with P is read as an xs:duration measured from the local clock.
                // For example, PT1H read at 10:00 local time in UTC+2 gives 11:00 local, which is
                // 09:00 UTC.
                if (expires.StartsWith("P"))
                {
                    DateTime result;
                    DateTime now = DateTime.Now;
                    now = now.Add(XmlConvert.ToTimeSpan(expires));
                    result = now.ToUniversalTime();
                    // Writing the resolved instant back means later reads return that same time
                    // instead of moving forward with the clock.
                    expires = XmlConvert.ToString(result, XmlDateTimeSerializationMode.Utc);
                    return result;
                }
                // Any other text is parsed as an xs:dateTime in UTC; text that fits neither form
                // makes XmlConvert throw a FormatException.
                return XmlConvert.ToDateTime(expires, XmlDateTimeSerializationMode.Utc);
            }
            set {
                // Stores xs:dateTime text, which begins with the year and never with P, so values
                // set here always take the parse branch of the getter.
                expires = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc);
            }
        }

    }

    [DataContract]
    public class SubscribeResponse : AbstractReponse
    {
        [DataMember]
        public Expires Expires { get; set; }
    }

    public class UnsubscribeResponse : AbstractReponse
    {
    }

    /// <summary>
    /// Version and ServiceName are free text, and only the inherited Result is shared with the
    /// other responses.
    /// </summary>
    [DataContract]
    public class GetNordeTiaInformationResponse : AbstractReponse
    {

        private string version;

        private string serviceName;

        [DataMember]
        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        [DataMember]
        public string ServiceName
        {
            get
            {
                return this.serviceName;
            }
            set
            {
                this.serviceName = value;
            }
        }
    }


    /// <summary>
    /// DeviceAddress and NotifyTo are unparsed strings. AlertType may list several values, or be
    /// null if the element is omitted.
    /// </summary>
    [DataContract]
    public class DeviceStatusSubscribeInformation {

        [DataMember]
        public string DeviceAddress
        {
            get;
            set;
        }

        [DataMember]
        public string[] AlertType
        {
            get;
            set;
        }

        [DataMember]
        public string NotifyTo
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Carries only the device address; no alert types or notify target are needed to unsubscribe.
    /// </summary>
    [DataContract]
    public class DeviceStatusUnsubscribeInformation {
        [DataMember]
        public string DeviceAddress
        {
            get;
            set;
        }
    }




}
