/*
 * Plain interface with no WCF attributes that declares handlers for alert, device-info, page and
 * job-status messages, each taking one entry object.
 */
using System.ServiceModel;

using NordeTia.MessageBroker.XSDContractData;

namespace NordeTia.MessageBroker.XSDContract
{
    public interface IKDSToSMMessaging
    {
        void smn_gartedor_device_alert_event(SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY o);
        void smn_gartedor_device_info(SMN_GARTEDOR_DEVICE_INFO_ENTRY o);
        void smn_gartedor_page(SMN_GARTEDOR_PAGE_ENTRY o);
        void smn_gartedor_job_status_event(SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY o);
    }
}
