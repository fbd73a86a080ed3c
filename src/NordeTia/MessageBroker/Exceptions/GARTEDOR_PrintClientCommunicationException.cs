/*
 * Exception with a single message-only constructor, adding no fields or behaviour to Exception.
 */
using System;

namespace NordeTia.MessageBroker.Exceptions
{
    public class GARTEDOR_PrintClientCommunicationException : Exception
    {
        #region Constructors

        public GARTEDOR_PrintClientCommunicationException(string message) : base(message) { }

        #endregion
    }
}
