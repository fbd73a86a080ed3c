namespace NordeTia.MessageBroker.DataLayer
{
    /// <summary>
    /// Data handed from a print client message to its handler (PrintClientMessaging.Dispatch):
    /// the message, and the print client init data where one came with it.
    /// </summary>
    public class PrintClientDispatcherData<T> where T : class
    {
        public T o;
        public NordeTia.MessageBroker.WCFContractData.PrintClientInitData clientData;

        /// <summary>
        /// clientData is null when only the message is given.
        /// </summary>
        public PrintClientDispatcherData(T o)
            : this(o, null)
        {
        }

        public PrintClientDispatcherData(T o, NordeTia.MessageBroker.WCFContractData.PrintClientInitData clientData)
        {
            this.o = o;
            this.clientData = clientData;
        }
    }
}
