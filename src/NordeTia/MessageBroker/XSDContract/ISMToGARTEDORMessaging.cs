using System.ServiceModel;

using NordeTia.MessageBroker.XSDContractData;

namespace NordeTia.MessageBroker.XSDContract
{
    public interface ISMToGARTEDORMessaging
    {
        void gartedor_smn_device_info(GARTEDOR_SMN_DEVICE_INFO_ENTRY o);
        void gartedor_smn_cancel_job(GARTEDOR_SMN_CANCEL_JOB_ENTRY o);
        void gartedor_smn_exit(GARTEDOR_SMN_EXIT_ENTRY o);
        void gartedor_smn_alert_refresh(GARTEDOR_SMN_ALERT_REFRESH_ENTRY o);
    }
}
