/*
 * Carries one device alert event and a printer name as a WCF data contract; setters store values
 * unchecked, null included.
 */
using System.Runtime.Serialization;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.DataLayer;

namespace NordeTia.MessageBroker.WCFContractData
{
    [DataContract]
    public class PrintClientDeviceAlertData
    {
        private KDDeviceStatus.device_alert_informationEvent1 alertEvent;
        private string printerName;

        /// <summary>
        /// No Name is given, so this serializes as O; renaming the property breaks the wire
        /// contract.
        /// </summary>
        [DataMember]
        public KDDeviceStatus.device_alert_informationEvent1 O
        {
            get { return alertEvent; }
            set { alertEvent = value; }
        }

        [DataMember]
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }
    }
}
