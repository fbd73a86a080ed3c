/*
 * Exception carrying only a message; it adds nothing beyond the base Exception.
 */
using System;

namespace NordeTia.MessageBroker.Exceptions
{
    public class GARTEDOR_KNVCommunicationException : Exception
    {
        #region Constructors

        public GARTEDOR_KNVCommunicationException(string message) : base(message) { }

        #endregion
    }
}
