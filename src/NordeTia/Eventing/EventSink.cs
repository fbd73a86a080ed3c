/*
 * Hosts a WCF service at an HTTP address built from an IP and a GUID, and reports the host's
 * lifecycle to one callback. The constructor fixes the address. Run builds a SOAP 1.2 with
 * WS-Addressing 1.0 text binding over buffered HTTP, opens a ServiceHost of the given service
 * type, and forwards the host's Opening, Opened, Faulted and Closed events as EventSinkEvent
 * values. A failure while building or opening the host is logged and reported as Faulted. Close
 * and IsAlive then act on that host.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Microsoft.Samples.WSEventingKM;
using NordeTia.Common;
using log4net;

namespace NordeTia.Eventing
{
    /// <summary>
    /// Tells the callback which lifecycle stage of the host raised it.
    /// </summary>
    public class EventSinkEventArgs : EventArgs
    {
        public EventSinkEvent EventType;
    }

    public class EventSink
    {
        private EndpointAddress endPoint;
        private string ipAddress;
        private Guid guid;
        private ServiceHost host;
        private Type serviceEndPointType;
        private Type serviceHostType;
        private EventSinkEventHandler handler;

        private static readonly ILog logger = LogManager.GetLogger(typeof(EventSink));

        /// <summary>
        /// The endpoint is built here from ipAddress and guid, so any later change goes only
        /// through the EndPoint setter. The handler must be non-null, since every callback invokes
        /// it without a check.
        /// </summary>
        public EventSink(EventSinkEventHandler handler, Type serviceHostType, Type serviceEndPointType, string ipAddress, Guid guid)
        {
            this.ipAddress = ipAddress;
            this.guid = guid;

            endPoint = CreateEndPoint();

            this.handler = handler;
            this.serviceHostType = serviceHostType;
            this.serviceEndPointType = serviceEndPointType;
        }

        private void OnOpened(object sender, EventArgs e)
        {
            EventSinkEventArgs eventArgs = new EventSinkEventArgs();
            eventArgs.EventType = EventSinkEvent.Opened;
            handler(this, eventArgs);
        } // private void OnOpened(object sender, EventArgs e){

        private void OnFaulted(object sender, EventArgs e)
        {
            EventSinkEventArgs eventArgs = new EventSinkEventArgs();
            eventArgs.EventType = EventSinkEvent.Faulted;
            handler(this, eventArgs);
        } // private void OnFaulted(object sender, EventArgs e){

        private void OnClosed(object sender, EventArgs e)
        {
            EventSinkEventArgs eventArgs = new EventSinkEventArgs();
            eventArgs.EventType = EventSinkEvent.Closed;
            handler(this, eventArgs);
        } // private void OnClosed(object sender, EventArgs e){

        private void OnOpening(object sender, EventArgs e)
        {
            EventSinkEventArgs eventArgs = new EventSinkEventArgs();
            eventArgs.EventType = EventSinkEvent.Opening;
            handler(this, eventArgs);
        } // private void OnOpening(object sender, EventArgs e){

        /// <summary>
        /// The four handlers are attached before Open, so the Opening and Opened notifications
        /// raised during Open reach the callback. The address is read from endPoint here, so a
        /// value set through EndPoint after Run does not change the running host.
        /// </summary>
        public void Run()
        {
            try
            {
                HttpTransportBindingElement transport = new HttpTransportBindingElement();
                transport.TransferMode = TransferMode.Buffered;

                TextMessageEncodingBindingElement encoding = new TextMessageEncodingBindingElement();
                encoding.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10;

                CustomBinding binding = new CustomBinding(encoding, transport);

                string uri = endPoint.ToString();

                host = new ServiceHost(serviceHostType);
                host.AddServiceEndpoint(serviceEndPointType, binding, uri);

                host.Opened += new System.EventHandler(OnOpened);
                host.Faulted += new System.EventHandler(OnFaulted);
                host.Closed += new System.EventHandler(OnClosed);
                host.Opening += new System.EventHandler(OnOpening);


                host.Open();
            } // try
            catch (Exception e)
            {
                logger.Error(e);
                EventSinkEventArgs arg = new EventSinkEventArgs();
                arg.EventType = EventSinkEvent.Faulted;
                handler(this, arg);
            } // catch (Exception e){
        } // public void Run(){

        public void Close()
        {
            if (host == null)
                return;

            // a faulted host cannot be closed, only aborted
            if (host.State == CommunicationState.Faulted)
                host.Abort();
            else
                host.Close();
        }

        private EndpointAddress CreateEndPoint()
        {
            return new EndpointAddress("http://" + ipAddress + ":9244/" + guid.ToString());
        }

        public EndpointAddress EndPoint
        {
            set { endPoint = value; }
            get { return endPoint; }
        }

        /// <summary>
        /// Returns false before Run has created the host, and in every state but Opened, including
        /// Opening, Faulted and Closed.
        /// </summary>
        public bool IsAlive()
        {
            bool b = false;

            if (host != null && host.State == CommunicationState.Opened)
            {
                b = true;
            }

            return b;
        }
    } // public class EventSink {
}
