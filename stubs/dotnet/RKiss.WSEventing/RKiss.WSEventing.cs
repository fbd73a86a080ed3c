// Stands in for RKiss.WSEventing (Roman Kiss' WS-Eventing library for WCF) that no package registry serves.
// Only what NordeTia uses: the Expires value and the answers to WS-Eventing 2004/08 Subscribe, Renew and GetStatus.
using System;
using System.Xml;

namespace RKiss.WSEventing
{
    /// <summary>
    /// wse:Expires value: an xs:dateTime or an xs:duration (counted from the time it was received).
    /// </summary>
    public class Expires
    {
        private readonly DateTime value;

        public Expires(DateTime value)
        {
            this.value = value;
        }

        public Expires(string text)
        {
            text = text.Trim();
            if (text.StartsWith("P") || text.StartsWith("-P"))
                value = DateTime.UtcNow.Add(XmlConvert.ToTimeSpan(text));
            else
                value = XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Utc);
        }

        public DateTime Value
        {
            get { return value; }
        }

        public override string ToString()
        {
            return XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc);
        }
    }

    public class SubscribeResponse
    {
        public string SubscriptionManager { get; set; }
        public string Identifier { get; set; }
        public Expires Expires { get; set; }
    }

    public class RenewResponse
    {
        public Expires Expires { get; set; }
    }

    public class GetStatusResponse
    {
        /// <summary>null when the subscription is unknown or has expired</summary>
        public Expires Expires { get; set; }
    }
}
