using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NordeTia.MessageBroker.Exceptions;
using NordeTia.MessageBroker.XSDContract;
using NordeTia.MessageBroker.XSDContractData;
using log4net;

namespace NordeTia.MessageBroker
{
    /// <summary>
    /// Sends the status_monitorRequest messages to the status monitor of one printer
    /// through the status monitor's pipe. The connection is opened and closed for each message.
    /// </summary>
    public class StatusMonitorProxy : XSDMessageSender, IKDSToSMMessaging
    {
        private readonly ILog smProxyLogger;

        public StatusMonitorProxy(string pipe_name) : base(pipe_name)
        {
            smProxyLogger = LogManager.GetLogger(typeof(StatusMonitorProxy));
        }

        public void smn_gartedor_device_alert_event(SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY o)
        {
            // Only one member of the request is set; the operation name serves only the log and
            // the exception message.
            status_monitorRequest request = new status_monitorRequest();
            request.smn_gartedor_device_alert_event = o;
            Send("smn_gartedor_device_alert_event", request);
        }

        public void smn_gartedor_device_info(SMN_GARTEDOR_DEVICE_INFO_ENTRY o)
        {
            status_monitorRequest request = new status_monitorRequest();
            request.smn_gartedor_device_info = o;
            Send("smn_gartedor_device_info", request);
        }

        public void smn_gartedor_page(SMN_GARTEDOR_PAGE_ENTRY o)
        {
            status_monitorRequest request = new status_monitorRequest();
            request.smn_gartedor_page = o;
            Send("smn_gartedor_page", request);
        }

        public void smn_gartedor_job_status_event(SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY o)
        {
            status_monitorRequest request = new status_monitorRequest();
            request.smn_gartedor_job_status_event = o;
            Send("smn_gartedor_job_status_event", request);
        }

        public void smn_gartedor_service_status(SMN_GARTEDOR_SERVICE_STATUS_ENTRY o)
        {
            status_monitorRequest request = new status_monitorRequest();
            request.smn_gartedor_service_status = o;
            Send("smn_gartedor_service_status", request);
        }

        /// <summary>
        /// Serializes the request and writes it to the status monitor's pipe.
        /// Throws GARTEDOR_StatusMonitorCommunicationException when the status monitor cannot be reached.
        /// </summary>
        private void Send(string operation, status_monitorRequest request)
        {
            smProxyLogger.Info(">> calling status monitor " + operation + " (" + pipeName + ")");

            // Stays false when serialization or the pipe throws, or when SendMessage returns
            // false; all three cases end in the same exception below.
            bool sent = false;
            try
            {
                // UTF-8 without a byte order mark, so the message bytes begin with the XML itself.
                using (MemoryStream memStrm = new MemoryStream())
                using (XmlTextWriter writer = new XmlTextWriter(memStrm, new UTF8Encoding(false)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(status_monitorRequest));
                    serializer.Serialize(writer, request);
                    // The writer buffers, so without Flush, ToArray could miss the end of the
                    // document.
                    writer.Flush();

                    sent = pipeSender.SendMessage(memStrm.ToArray());
                }
            }
            catch (Exception ex)
            {
                smProxyLogger.Error(ex.ToString());
            }
            finally
            {
                smProxyLogger.Info("<< calling status monitor " + operation);
            }

            // Thrown after the finally block, so the closing log line is written before the caller
            // sees the failure.
            if (!sent)
            {
                throw new GARTEDOR_StatusMonitorCommunicationException("Failed to send " + operation + " to status monitor (" + pipeName + ")");
            }
        }
    }
}
