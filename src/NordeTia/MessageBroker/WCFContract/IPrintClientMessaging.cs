using System;
using System.ServiceModel;

using NordeTia.MessageBroker.XSDContractData;
using NordeTia.MessageBroker.WCFContractData;

namespace NordeTia.MessageBroker.WCFContract
{
    [XmlSerializerFormat]
    [ServiceContract()]
    public interface IPrintClientMessaging
    {
        [OperationContract(IsOneWay = true)]
        void gartedor_lnm_init(GARTEDOR_LNM_INIT_ENTRY o, PrintClientInitData clientData);

        [OperationContract(IsOneWay = true)]
        void gartedor_lnm_user_info(GARTEDOR_LNM_USER_INFO_ENTRY o);

        [OperationContract(IsOneWay = true)]
        void gartedor_lnm_page(GARTEDOR_LNM_PAGE_ENTRY o);

        [OperationContract(IsOneWay = true)]
        void gartedor_lnm_job_sent(GARTEDOR_LNM_JOB_SENT_ENTRY o);

        [OperationContract(IsOneWay = true)]
        void gartedor_lnm_device_info(GARTEDOR_LNM_DEVICE_INFO_ENTRY o);

        [OperationContract(IsOneWay = true)]
        void gartedor_net_device_info(PrintClientNetDeviceInfoData clientNetDeviceInfoData);

        [OperationContract(IsOneWay = true)]
        void gartedor_lnm_device_alert_event(GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY o);

        [OperationContract(IsOneWay = true)]
        void gartedor_lnm_job_status_event(GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY o);

        [OperationContract(IsOneWay = true)]
        void OnJobStatusInfoEvent(PrintClientJobStatusInfoData o);

        [OperationContract(IsOneWay = true)]
        void OnDeviceAlertEvent(PrintClientDeviceAlertData o);

        [OperationContract(IsOneWay = true)]
        void ClientConnectionStatus(String printerName, String connectionStatus);

        [OperationContract(IsOneWay = true)]
        void ClientServiceStatus(String printerName, String serviceStatus);
    }
}
