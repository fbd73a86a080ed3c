// Stands in for Microsoft.Samples.WSEventingKM (the WCF WS-Eventing sample library) that no package registry serves:
// the binding the event source and the event sink talk over (SOAP 1.2, WS-Addressing 1.0, HTTP).
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Microsoft.Samples.WSEventingKM
{
    public static class WSEventingBinding
    {
        public static CustomBinding Create()
        {
            HttpTransportBindingElement transport = new HttpTransportBindingElement();
            transport.TransferMode = TransferMode.Buffered;
            transport.UseDefaultWebProxy = false;

            TextMessageEncodingBindingElement encoding = new TextMessageEncodingBindingElement();
            encoding.MessageVersion = MessageVersion.Soap12WSAddressing10;

            CustomBinding binding = new CustomBinding(encoding, transport);
            binding.SendTimeout = new TimeSpan(0, 0, 25);
            binding.ReceiveTimeout = new TimeSpan(0, 0, 15);
            return binding;
        }
    }
}
