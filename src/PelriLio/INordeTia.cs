/*
 * Request-reply contract for reading service information and for subscribing to or unsubscribing
 * from device status; with IsOneWay false, each call waits for its response object.
 */
using System.ServiceModel;
using PelriLio.Data;

namespace PelriLio
{
    [XmlSerializerFormat]
    [ServiceContract()]
    public interface INordeTia
    {
        [OperationContract(IsOneWay = false)]
        GetNordeTiaInformationResponse GetNordeTiaInformation();

        /// <summary>
        /// Subscribing takes the service settings as a second argument.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        SubscribeResponse SubscribeDeviceStatus(
            DeviceStatusSubscribeInformation information,
            ServiceSettingInformation settingInformation);

        [OperationContract(IsOneWay = false)]
        UnsubscribeResponse UnsubscribeDeviceStatus(DeviceStatusUnsubscribeInformation information);
    }
}
