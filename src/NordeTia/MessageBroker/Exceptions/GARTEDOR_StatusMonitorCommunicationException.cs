/*
 * Exception whose single constructor passes the message straight to Exception, with no other
 * state.
 */
using System;

namespace NordeTia.MessageBroker.Exceptions
{
    public class GARTEDOR_StatusMonitorCommunicationException : Exception
    {
        #region Constructors

        public GARTEDOR_StatusMonitorCommunicationException(string message) : base(message) { }


        #endregion

    }

}
