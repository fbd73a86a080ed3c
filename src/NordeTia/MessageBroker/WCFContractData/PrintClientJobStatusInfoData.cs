/*
 * Carries one job status event plus a printer name over WCF; both members are plain stored values
 * with no validation or defaults.
 */
using System.Runtime.Serialization;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.MessageBroker;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.DataLayer;

namespace NordeTia.MessageBroker.WCFContractData
{
    [DataContract]
    public class PrintClientJobStatusInfoData
    {
        private KDJobManagement.job_status_informationEvent1 jobStatusEvent;
        private string printerName;

        /// <summary>
        /// Serialized under the name O, as DataMember sets none; renaming changes the contract.
        /// </summary>
        [DataMember]
        public KDJobManagement.job_status_informationEvent1 O
        {
            get { return jobStatusEvent; }
            set { jobStatusEvent = value; }
        }

        [DataMember]
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }
    }
}
