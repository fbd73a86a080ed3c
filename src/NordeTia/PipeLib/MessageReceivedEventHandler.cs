/*
 * Callback signature for handlers given a received message as a string.
 */
using System;

namespace NordeTia.PipeLib
{
    public delegate void MessageReceivedEventHandler(String message);
}
