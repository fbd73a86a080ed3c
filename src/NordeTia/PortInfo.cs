/*
 * Plain data holder for a port: an address, a serial ID, a message ID and a subscription flag.
 * Each property reads and writes its backing field with no checks, so unset strings stay null and
 * the flag starts false.
 */
namespace NordeTia
{
    public class PortInfo
    {
        private string address;
        private string serialID;
        private string messageID;
        private bool isSubscribed;

        public string Address
        {
            get
            {
                return address;
            }

            set
            {
                address = value;
            }
        }

        public string SerialID
        {
            get
            {
                return serialID;
            }

            set
            {
                serialID = value;
            }
        }
        
        public string MessageID
        {
            get
            {
                return messageID;
            }

            set
            {
                messageID = value;
            }
        }

        public bool IsSubscribed
        {
            get
            {
                return isSubscribed;
            }

            set
            {
                isSubscribed = value;
            }
        }
    }
}
