/*
 * Message-only exception subclass; the only constructor forwards its text unchanged to the base
 * class.
 */
using System;

namespace NordeTia.MessageBroker.Exceptions
{
    public class GARTEDOR_PrintServerCommunicationException : Exception
    {
        #region Constructors

        public GARTEDOR_PrintServerCommunicationException(string message) : base(message) { }

        #endregion
    }
}
