/*
 * Exception built from a message alone; its one constructor accepts no inner exception to wrap.
 */
using System;

namespace NordeTia.MessageBroker.Exceptions
{
    public class GARTEDOR_LanguageMonitorCommunicationException : Exception
    {
        #region Constructors

        public GARTEDOR_LanguageMonitorCommunicationException(string message) : base(message) { }

        #endregion
    }
}
