/*
 * Callback type that receives one message as an XML string.
 */
namespace NordeTia
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    

    public delegate void NordeTiaPipeMessageNotifier(string xmlMessage);
}
