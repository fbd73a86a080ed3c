/*
 * WCF contract that receives exit, device-info and cancel-job messages, each with the sender's
 * address string; XmlSerializerFormat makes WCF use XmlSerializer for the XSD-based entry types.
 */
using System;
using System.ServiceModel;

using NordeTia.MessageBroker.XSDContractData;

namespace NordeTia.MessageBroker.WCFContract
{
    [XmlSerializerFormat]
    [ServiceContract()]
    public interface IPrintServerMessaging
    {
        /// <summary>
        /// One-way: the caller gets no reply and no fault.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void gartedor_smn_exit(GARTEDOR_SMN_EXIT_ENTRY o, String clientAddress);

        [OperationContract(IsOneWay = true)]
        void gartedor_smn_device_info(GARTEDOR_SMN_DEVICE_INFO_ENTRY o, String clientAddress);

        [OperationContract(IsOneWay = true)]
        void gartedor_smn_cancel_job(GARTEDOR_SMN_CANCEL_JOB_ENTRY o, String clientAddress);
    }
}
