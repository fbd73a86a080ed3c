// Stands in for an application that uses the NordeTia interface (a host we do not rebuild): it calls
// PelriLio.INordeTia at net.tcp://SERVICE:9247/ws/nordetia/interface, hosts PelriLio.IClient at its NotifyTo
// address and prints what it gets: the service information, the answers to subscribe and unsubscribe, and
// each callback (NotifyDeviceStatus, NotifyServiceStatus) as XML.
// Build (the contract is NordeTia's own source):
//   mcs -out:knv-client.exe -r:System.ServiceModel -r:System.Runtime.Serialization stubs/knv-client/knv-client.cs \
//       src/PelriLio/INordeTia.cs src/PelriLio/IClient.cs src/PelriLio/Data/Data.cs
// Usage: mono knv-client.exe SERVICE DEVICE [NOTIFYTO]
//   SERVICE  address NordeTia hosts its interface on (its host name), DEVICE  the printer's address,
//   NOTIFYTO where the callbacks go (default net.tcp://127.0.0.1:9248/knvclient).
// It subscribes to DEVICE, prints the callbacks until a line (or the end) of input, then unsubscribes.
using System;
using System.IO;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using PelriLio;
using PelriLio.Data;

[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)] // Mono can leave a new session unanswered with Single
class KnvClient : IClient
{
    public void NotifyDeviceStatus(DeviceStatusInformationEvent deviceStatus) { Print("NotifyDeviceStatus", deviceStatus); }

    public void NotifyServiceStatus(NordeTiaStatus status) { Print("NotifyServiceStatus", status); }

    static void Print(string what, object o)
    {
        StringWriter text = new StringWriter();
        XmlSerializerNamespaces none = new XmlSerializerNamespaces();
        none.Add("", "");
        using (XmlWriter w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            new XmlSerializer(o.GetType()).Serialize(w, o, none);
        Console.WriteLine(what + ": " + text);
    }

    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: knv-client.exe SERVICE DEVICE [NOTIFYTO]");
            return 2;
        }
        string notifyTo = args.Length > 2 ? args[2] : "net.tcp://127.0.0.1:9248/knvclient";
        NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);

        ServiceHost host = new ServiceHost(new KnvClient());
        host.AddServiceEndpoint(typeof(IClient), binding, notifyTo);
        host.Open();

        INordeTia nordeTia = new ChannelFactory<INordeTia>(binding, "net.tcp://" + args[0] + ":9247/ws/nordetia/interface").CreateChannel();
        Print("GetNordeTiaInformation", nordeTia.GetNordeTiaInformation());
        Print("SubscribeDeviceStatus", nordeTia.SubscribeDeviceStatus(
            new DeviceStatusSubscribeInformation { DeviceAddress = args[1], NotifyTo = notifyTo }, new ServiceSettingInformation()));

        Console.ReadLine();
        Print("UnsubscribeDeviceStatus", nordeTia.UnsubscribeDeviceStatus(new DeviceStatusUnsubscribeInformation { DeviceAddress = args[1] }));
        host.Close();
        return 0;
    }
}
