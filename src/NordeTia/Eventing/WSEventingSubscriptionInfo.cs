using System;
using System.Xml.Linq;
using NordeTia.Common;

namespace NordeTia.Eventing
{
    /// <summary>
    /// What a WS-Eventing subscription to a device asks for: the device, the event (Filter), the expiry.
    /// </summary>
    abstract class AbstractWSEventingSubscriptionInfo
    {
        /// <summary>Address of the device</summary>
        public string EndpointAddress { get; set; }

        /// <summary>Port of the device's web services</summary>
        public string EndpointPort { get; set; }

        /// <summary>Event the subscription is for; it is the dialect of the wse:Filter</summary>
        public string Filter { get; set; }

        /// <summary>Message ID of the subscription (also sent as the wsa:MessageID of the Subscribe request)</summary>
        public string MessageID { get; set; }

        /// <summary>Requested expiry: "" for none, seconds, or an xs:duration / xs:dateTime</summary>
        public string Expires { get; set; }

        /// <summary>Path of the device's web service that is the event source</summary>
        public abstract string EventSourcePath { get; }

        /// <summary>
        /// "" means no expiry is requested unless a caller sets one.
        /// </summary>
        protected AbstractWSEventingSubscriptionInfo()
        {
            Expires = "";
        }

        /// <summary>
        /// Creates the wse:Filter element: the event as dialect, the event categories as child elements.
        /// </summary>
        public XElement CreateFilter()
        {
            XNamespace wse = "http://schemas.xmlsoap.org/ws/2004/08/eventing";
            // The Filter string is both the Dialect and the namespace of the child elements.
            // Filter must be set before this is called: a null value makes the XAttribute
            // constructor throw.
            XNamespace f = Filter;
            XElement filter = new XElement(wse + "Filter", new XAttribute("Dialect", Filter));
            AddFilterItems(filter, f);
            return filter;
        }

        /// <summary>
        /// Implementations append their elements to filter in namespace f. The order they add them
        /// is the order sent.
        /// </summary>
        protected abstract void AddFilterItems(XElement filter, XNamespace f);
    }

    /// <summary>
    /// Job status subscription: the jobs of this machine (filter id) and the kinds of job to report.
    /// </summary>
    class JobStatusSubscriptionInfo : AbstractWSEventingSubscriptionInfo
    {
        /// <summary>
        /// Given at construction and read-only afterwards.
        /// </summary>
        private string filterID;

        public JobStatusSubscriptionInfo(string filterID)
        {
            this.filterID = filterID;
        }

        public string FilterID
        {
            get { return filterID; }
        }

        /// <summary>
        /// Each flag defaults to false and is always sent as an explicit "true" or "false" element.
        /// </summary>
        public bool Print { get; set; }
        public bool Send { get; set; }
        public bool Store { get; set; }
        public bool PrintedPages { get; set; }

        public override string EventSourcePath
        {
            get { return "/ws/km-wsdl/job/job_management"; }
        }

        protected override void AddFilterItems(XElement filter, XNamespace f)
        {
            // Elements are sent in this order: id, print, send, store, printed_pages. For example,
            // with only Print set:
            // <print>true</print><send>false</send><store>false</store><printed_pages>false</printed_pages>.
            filter.Add(new XElement(f + "job_status_filter_id", filterID),
                new XElement(f + "print", Print ? "true" : "false"),
                new XElement(f + "send", Send ? "true" : "false"),
                new XElement(f + "store", Store ? "true" : "false"),
                new XElement(f + "printed_pages", PrintedPages ? "true" : "false"));
        }
    }

    /// <summary>
    /// Device alert subscription: the alert levels to report.
    /// </summary>
    class DeviceAlertSubscribeInfo : AbstractWSEventingSubscriptionInfo
    {
        public bool Normal { get; set; }
        public bool Warning { get; set; }
        public bool Error { get; set; }

        public override string EventSourcePath
        {
            get { return "/ws/km-wsdl/status/device_status"; }
        }

        protected override void AddFilterItems(XElement filter, XNamespace f)
        {
            // All three levels are always sent. For example, only Error set gives normal=false,
            // warning=false, error=true.
            filter.Add(new XElement(f + "normal", Normal ? "true" : "false"),
                new XElement(f + "warning", Warning ? "true" : "false"),
                new XElement(f + "error", Error ? "true" : "false"));
        }
    }
}
