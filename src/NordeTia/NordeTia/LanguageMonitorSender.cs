/*
 * Serializes language monitor messages to XML and writes them to a named pipe through the pipe
 * client inherited from PipeSender. Each Send method wraps one entry in a new
 * language_monitorRequest, serializes it into memory, hands the bytes to pipeClient.SendMessage
 * and reports the outcome as a bool without throwing. The lower-case methods sit on top of those
 * and turn a false result into a GARTEDOR_LanguageMonitorCommunicationException, so a caller can
 * either check a flag or catch an exception.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NordeTia.MessageBroker.XSDContractData;
using NordeTia.MessageBroker.Exceptions;
using log4net;

namespace NordeTia
{
    public class LanguageMonitorSender : PipeSender
    {
        /// <summary>
        /// Passes the pipe name unchanged to PipeSender; this class keeps no state of its own, and
        /// the logger and pipeClient used below come from that base.
        /// </summary>
        public LanguageMonitorSender(string pipename) : base(pipename)
        {
        }


        /// <summary>
        /// Returns whatever pipeClient.SendMessage returns for the serialized job id request, or
        /// false if building or sending the message threw.
        /// </summary>
        public bool SendLmnGartedorJobId(LMN_GARTEDOR_JOB_ID_ENTRY jobId)
        {
            logger.Info("ENTER >>> sendLmnGartedorJobId");
            // Starts false so that an exception anywhere before or inside SendMessage leaves the
            // method reporting failure.
            bool ret = false;
            try
            {
                using (MemoryStream memStrm = new MemoryStream())
                using (XmlTextWriter writer = new XmlTextWriter(memStrm, new UTF8Encoding(false)))
                {
                    language_monitorRequest message = new language_monitorRequest();
                    // Only this one member of the request is filled in, so the message carries the
                    // job id entry and no other entry.
                    message.lmn_gartedor_job_id = jobId;

                    XmlSerializer serializer = new XmlSerializer(message.GetType());
                    serializer.Serialize(writer, message);

                    // ToArray copies only the bytes written so far, not the stream's whole
                    // internal buffer, so the payload has no trailing unused space.
                    ret = pipeClient.SendMessage(memStrm.ToArray());
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed here; callers learn of the failure only
                // through the false return value.
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorJobId");
            return ret;
        }


        /// <summary>
        /// Same serialize-and-send steps as SendLmnGartedorJobId, with the exit entry as the
        /// request's only filled member.
        /// </summary>
        public bool SendLmnGartedorExit(LMN_GARTEDOR_EXIT_ENTRY gartedorExit)
        {
            logger.Info("ENTER >>> sendLmnGartedorExit");
            bool ret = false;
            try
            {
                using (MemoryStream memStrm = new MemoryStream())
                using (XmlTextWriter writer = new XmlTextWriter(memStrm, new UTF8Encoding(false)))
                {
                    language_monitorRequest message = new language_monitorRequest();
                    message.lmn_gartedor_exit = gartedorExit;

                    XmlSerializer serializer = new XmlSerializer(message.GetType());
                    serializer.Serialize(writer, message);

                    ret = pipeClient.SendMessage(memStrm.ToArray());
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorExit");
            return ret;
        }


        /// <summary>
        /// Same steps again, carrying the device info entry as the single filled member of the
        /// request.
        /// </summary>
        public bool SendLmnGartedorDeviceInfo(LMN_GARTEDOR_DEVICE_INFO_ENTRY deviceInfo)
        {
            logger.Info("ENTER >>> sendLmnGartedorDeviceInfo");
            bool ret = false;
            try
            {
                using (MemoryStream memStrm = new MemoryStream())
                using (XmlTextWriter writer = new XmlTextWriter(memStrm, new UTF8Encoding(false)))
                {
                    language_monitorRequest message = new language_monitorRequest();
                    message.lmn_gartedor_device_info = deviceInfo;

                    XmlSerializer serializer = new XmlSerializer(message.GetType());
                    serializer.Serialize(writer, message);

                    ret = pipeClient.SendMessage(memStrm.ToArray());
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorDeviceInfo");
            return ret;
        }


        /// <summary>
        /// Same steps again, carrying the device status entry; the result is false on any
        /// exception.
        /// </summary>
        public bool SendLmnGartedorDeviceStatus(LMN_GARTEDOR_DEVICE_STATUS_ENTRY deviceStatus)
        {
            logger.Info("ENTER >>> sendLmnGartedorDeviceStatus");
            bool ret = false;
            try
            {
                using (MemoryStream memStrm = new MemoryStream())
                using (XmlTextWriter writer = new XmlTextWriter(memStrm, new UTF8Encoding(false)))
                {
                    language_monitorRequest message = new language_monitorRequest();
                    message.lmn_gartedor_device_status = deviceStatus;

                    XmlSerializer serializer = new XmlSerializer(message.GetType());
                    serializer.Serialize(writer, message);

                    ret = pipeClient.SendMessage(memStrm.ToArray());
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorDeviceStatus");
            return ret;
        }


        /// <summary>
        /// Sends the job reference id to the language monitor.
        /// Throws GARTEDOR_LanguageMonitorCommunicationException when the language monitor cannot be reached.
        /// </summary>
        public void lmn_gartedor_job_id(LMN_GARTEDOR_JOB_ID_ENTRY o)
        {
            // Converts a false result into an exception; the cause was already logged by the Send
            // method, and the thrown exception carries only this fixed message.
            if (!SendLmnGartedorJobId(o))
            {
                throw new GARTEDOR_LanguageMonitorCommunicationException("Failed to send lmn_gartedor_job_id to language monitor");
            }
        }


        /// <summary>
        /// Tells the language monitor to end the print session.
        /// Throws GARTEDOR_LanguageMonitorCommunicationException when the language monitor cannot be reached.
        /// </summary>
        public void lmn_gartedor_exit(LMN_GARTEDOR_EXIT_ENTRY o)
        {
            if (!SendLmnGartedorExit(o))
            {
                throw new GARTEDOR_LanguageMonitorCommunicationException("Failed to send lmn_gartedor_exit to language monitor");
            }
        }


        /// <summary>
        /// Asks the language monitor for the device status (it answers with gartedor_lnm_device_info).
        /// Throws GARTEDOR_LanguageMonitorCommunicationException when the language monitor cannot be reached.
        /// </summary>
        public void lmn_gartedor_device_status(LMN_GARTEDOR_DEVICE_STATUS_ENTRY o)
        {
            if (!SendLmnGartedorDeviceStatus(o))
            {
                throw new GARTEDOR_LanguageMonitorCommunicationException("Failed to send lmn_gartedor_device_status to language monitor");
            }
        }
    }
}
