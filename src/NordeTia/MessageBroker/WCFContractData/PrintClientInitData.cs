/*
 * Bundles three strings and one integer into a WCF data contract; every property just stores and
 * returns its field.
 */
using System.Runtime.Serialization;

namespace NordeTia.MessageBroker.WCFContractData
{
    [DataContract]
    public class PrintClientInitData
    {
        /// <summary>
        /// Kept as a string; nothing here parses or checks the address format.
        /// </summary>
        private string serverIPAddress;
        private string jobRefID;
        private string jobStatusFilterID;
        /// <summary>
        /// Plain int with no range or enum check, and it defaults to 0 when never set.
        /// </summary>
        private int printerPortType;

        [DataMember]
        public string ServerIPAddress
        {
            get { return serverIPAddress; }
            set { serverIPAddress = value; }
        }
        
        [DataMember]
        public string JobRefID
        {
            get { return jobRefID; }
            set { jobRefID = value; }
        }

        [DataMember]
        public string JobStatusFilterID
        {
            get { return jobStatusFilterID; }
            set { jobStatusFilterID = value; }
        }

        [DataMember]
        public int PrinterPortType
        {
            get { return printerPortType; }
            set { printerPortType = value; }
        }
    }
}
