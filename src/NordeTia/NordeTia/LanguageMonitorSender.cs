using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using KDInterProcess;
using log4net;

namespace NordeTia
{
    public class LanguageMonitorSender : PipeSender
    {
        public LanguageMonitorSender(string pipename) : base(pipename)
        {
        }


        public bool SendLmnGartedorJobId(LMN_GARTEDOR_JOB_ID_ENTRY jobId)
        {
            logger.Info("ENTER >>> sendLmnGartedorJobId");
            bool ret = false;
            try
            {
                using (MemoryStream memStrm = new MemoryStream())
                using (XmlTextWriter writer = new XmlTextWriter(memStrm, new UTF8Encoding(false)))
                {
                    language_monitorRequest message = new language_monitorRequest();
                    message.lmn_gartedor_job_id = jobId;

                    XmlSerializer serializer = new XmlSerializer(message.GetType());
                    serializer.Serialize(writer, message);

                    ret = pipeClient.SendMessage(memStrm.GetBuffer());
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorJobId");
            return ret;
        }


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

                    ret = pipeClient.SendMessage(memStrm.GetBuffer());
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorExit");
            return ret;
        }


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

                    ret = pipeClient.SendMessage(memStrm.GetBuffer());
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorDeviceInfo");
            return ret;
        }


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

                    ret = pipeClient.SendMessage(memStrm.GetBuffer());
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception thrown ex = " + e);
            }
            
            logger.Info("LEAVE <<< sendLmnGartedorDeviceStatus");
            return ret;
        }
    }
}
