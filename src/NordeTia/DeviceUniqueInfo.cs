/*
 * Holds the identity of one device: an address fixed at construction, plus a serial ID and host
 * name that callers may set later. The one-argument constructor starts both of those as empty
 * strings instead of null.
 */
namespace NordeTia
{
    public class DeviceUniqueInfo
    {
        string address;
        string serialID;
        string hostName;

        public DeviceUniqueInfo(string address)
        {
            this.address = address;
            serialID = "";
            hostName = "";
        }

        public DeviceUniqueInfo(string address, string serialID, string hostName)
        {
            this.address = address;
            this.serialID = serialID;
            this.hostName = hostName;
        }

        public string Address
        {
            get { return address; }
        }

        public string SerialID
        {
            get { return serialID; }
            set { serialID = value; }
        }

        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }
    }
}
