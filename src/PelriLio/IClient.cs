/*
 * Client-side contract for device and service status notifications; both operations are one-way,
 * so senders get no reply.
 */
using System.ServiceModel;
using PelriLio.Data;

namespace PelriLio
{
    [XmlSerializerFormat]
    [ServiceContract()]
    public interface IClient
    {
        [OperationContract(IsOneWay = true)]
        void NotifyDeviceStatus(DeviceStatusInformationEvent deviceStatus);

        [OperationContract(IsOneWay = true)]
        void NotifyServiceStatus(NordeTiaStatus status);
    }
}
