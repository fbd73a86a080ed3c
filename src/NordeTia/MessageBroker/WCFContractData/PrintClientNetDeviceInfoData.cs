/*
 * Gathers a device identification entry, two device information responses and an alert event entry
 * into one WCF data contract, each exposed as a stored property.
 */
using System.Runtime.Serialization;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.DataLayer;

namespace NordeTia.MessageBroker.WCFContractData
{
    [DataContract]
    public class PrintClientNetDeviceInfoData
    {
        private IDENTIFICATION_ENTRY idEntry;
        private KDDeviceInformation.get_device_identification_informationResponse idInfo;
        private KDDeviceInformation.get_device_constitution_informationResponse constInfo;
        private SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY alertInfo;

        /// <summary>
        /// Independent of AlertInfo.identification_information: setting one never updates the
        /// other, so callers must keep them consistent.
        /// </summary>
        [DataMember]
        public IDENTIFICATION_ENTRY IDEntry
        {
            get { return idEntry; }
            set { idEntry = value; }
        }

        [DataMember]
        public KDDeviceInformation.get_device_identification_informationResponse IDInfo
        {
            get { return idInfo; }
            set { idInfo = value; }
        }

        [DataMember]
        public KDDeviceInformation.get_device_constitution_informationResponse ConstInfo
        {
            get { return constInfo; }
            set { constInfo = value; }
        }

        /// <summary>
        /// The alert entry's arrays for information, toner remain and input tray remain may be
        /// null; nothing here allocates them.
        /// </summary>
        [DataMember]
        public SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY AlertInfo
        {
            get { return alertInfo; }
            set { alertInfo = value; }
        }
    }
}
